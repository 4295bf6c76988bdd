/*
 * Names a single measure for a subscription.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record MeasureSubscriptionDto(MeasureDto Measure);
