namespace Lordetro.Em2s.Gateway.DataRead;

/// <summary>
/// connector backend service capabilities: which of this library's requests the backend serves
/// </summary>
/// <param name="DataRead">serves data read requests</param>
/// <param name="HistoryDataRead">serves history data read requests</param>
/// <param name="Subscription">serves measure subscriptions</param>
public record ConnectorCapabilitiesDto(bool DataRead, bool HistoryDataRead, bool Subscription);
