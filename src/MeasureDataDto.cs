/*
 * One timestamped reading with optional numeric and string values.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record MeasureDataDto(DateTime DateTime, double? Value, string? StringValue);
