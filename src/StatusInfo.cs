/*
 * Outcome record pairing a success flag with a code and free-text detail.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record StatusInfo(
    bool Success,
    string Code,
    string Detail);
