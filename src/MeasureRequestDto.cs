/*
 * Asks for one measure's data between a start and an end time.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record MeasureRequestDto(MeasureDto Measure, DateTime Start, DateTime End);
