/*
 * Records for a data-read request naming a connector and its measures, answered with a Guid.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record PublishDataReadRequest(
    string SourceAddress,
    string DestinationAddress,
    string ConnectorName,
    MeasureRequestDto[] MeasureRequests);

public record PublishDataReadRequestResponse(
    Guid RequestId);
