/*
 * History read request for several measures on one connector; ForceDirectRead defaults to false.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record HistoryDataReadRequestDto(string Connector, MeasureRequestDto[] MeasureRequests)
{
    public bool ForceDirectRead { get; init; } = false;
}
