namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// connector configuration info
    /// </summary>
    /// <param name="Name">connector name</param>
    /// <param name="Type">connector type (plugin name)</param>
    /// <param name="Capabilities">connector backend service capabilities</param>
    public record ConnectorInfoDto(
        string Name,
        string Type,
        ConnectorCapabilitiesDto Capabilities
    );
}
