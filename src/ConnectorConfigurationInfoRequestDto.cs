namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// data read request
    /// </summary>
    /// <param name="ConnectorId">the connector id</param>
    public record ConnectorConfigurationInfoRequestDto(
        string ConnectorId
        );
}
