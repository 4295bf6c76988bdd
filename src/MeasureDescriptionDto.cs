/*
 * Describes a measure by its identifier together with its string properties.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record MeasureDescriptionDto(string Identifier, IDictionary<string, string> Properties);
