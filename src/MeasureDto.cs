/*
 * Wraps a measure id; implicit conversions let strings and MeasureDto interchange.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record MeasureDto(string Id)
{
    public static implicit operator string(MeasureDto measureDto) => measureDto.Id;
    public static implicit operator MeasureDto(string id) => new(id);
}
