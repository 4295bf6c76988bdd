/*
 * Carries one connector's configuration: its id, name, type, measure descriptions and string
 * key-value properties.
 */
using System;
using System.Collections.Generic;

namespace Lordetro.Em2s.Gateway.DataRead
{
    public record ConnectorConfigurationDto(
        string ConnectorId,
        string Name,
        string Type,
        IReadOnlyList<MeasureDescriptionDto> Measures,
        IDictionary<string,string> Properties);
}
