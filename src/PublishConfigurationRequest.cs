/*
 * Records carrying a connector configuration between two addresses, with a reply holding the
 * request's Guid.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record PublishConfigurationRequest(
    string SourceAddress,
    string DestinationAddress,
    ConnectorConfigurationRequestDto ConfigurationRequest);

public record PublishConfigurationRequestResponse(
    Guid RequestId);
