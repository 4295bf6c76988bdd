/*
 * Groups one measure's read values with its status; the constructor swaps a null values list for
 * an empty list.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record MeasureDataCollectionDto
{
    public MeasureDataCollectionDto(MeasureDto measure, IReadOnlyList<MeasureDataDto>? values, StatusInfo status)
    {
        Measure = measure;
        Values = values ?? new List<MeasureDataDto>();
        Status = status;
    }

    public MeasureDto Measure { get; init; }
    public IReadOnlyList<MeasureDataDto> Values { get; init; }
    public StatusInfo Status { get; init; }
}
