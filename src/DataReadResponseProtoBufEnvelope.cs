/*
 * Carries an optional raw byte payload for a data read response.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public record DataReadResponseProtoBufEnvelope(byte[]? Data);
