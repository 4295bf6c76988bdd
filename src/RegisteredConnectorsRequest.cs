/*
 * Query for registered connectors, which needs no fields, and its reply listing them.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record RegisteredConnectorsRequestDto;

public record RegisteredConnectorsResponse(
    IReadOnlyList<ConnectorInfoDto> Connectors);
