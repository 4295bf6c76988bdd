namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// connector configuration response
    /// </summary>
    /// <param name="Status">the request execution status</param>
    /// <param name="Configuration">the connector configuration</param>
    public record ConnectorConfigurationResponseDto(
        StatusInfo Status,
        ConnectorConfigurationDto Configuration);
}
