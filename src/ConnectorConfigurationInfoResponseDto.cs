using System;

namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// data read response of connector with measurement dates
    /// </summary>
    /// <param name="Status">the response status</param>
    /// <param name="LastUpdateDate">the last update timestamp of measurement list on Gateway side</param>
    public record ConnectorConfigurationInfoResponseDto(StatusInfo Status, DateTime LastUpdateDate);
}
