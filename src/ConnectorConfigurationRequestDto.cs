namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// connector configuration request
    /// </summary>
    /// <param name="ConnectorId">the connector id</param>
    public record ConnectorConfigurationRequestDto(
        string ConnectorId
        );
}
