/*
 * Declares an empty serializable record that has no members.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

[Serializable]
public record SubscriptionResponseDto
{
}
