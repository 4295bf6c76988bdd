/*
 * Records describing a subscriber by id and name, with its measure subscriptions grouped per
 * connector.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record SubscriberDetailsDto(
    SubscriberDto Subscriber,
    IReadOnlyList<SubscriptionDto> Subscriptions);

public record SubscriberDto(
    string Id,
    string Name);

public record SubscriptionDto(
    string Connector,
    IReadOnlyList<MeasureSubscriptionDto> MeasuresSubscriptions);
