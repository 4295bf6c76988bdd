/*
 * Carries one asynchronous history read reply from replier to receiver. It builds a response with
 * two measure collections and typed attributes. It gzip-compresses the response into a protobuf
 * envelope only when the request headers ask for compression, then decompresses the envelope and
 * prints every value and attribute. The protobuf runtime type model is registered before any
 * message is compressed or read.
 */
using Lordetro.Em2s.Gateway.DataRead;
using Lordetro.Em2s.Gateway.Host.RabbitMq;
using static Lordetro.Em2s.Gateway.DataRead.AsynchronousHistoryDataReadRequestExtensions;

ProtoBufSerializationExtensions.RegisterRuntimeTypeModel();

// The replier: an asynchronous history read answered for two measures.
var ok = new StatusInfo(true, "OK", "history read");
var start = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc);
var attributes = new HistoryDataReadAttributes();
attributes.Set(CorrelationIdKey, Guid.NewGuid());
attributes.Set(SourceAddressKey, "gateway");
attributes.Set(DestinationAddressKey, "connector-queue");
// The four keys set here are read back by the typed getters after the round trip.
attributes.Set(RemainingVariableToAcquireKey, 0);
var response = new DataReadResponseMessage(Guid.NewGuid(), ok,
[
    new MeasureDataCollectionDto("temperature", [new(start, 21.5, null), new(start.AddHours(1), 22.0, null)], ok),
    new MeasureDataCollectionDto("valve", [new(start, null, "open")], ok),
], attributes);

// The request asked for a compressed reply through its header.
var requestHeaders = new Dictionary<string, object> { [SerializerConstants.AcceptCompressHeaderName] = true };
// Only the presence of the header decides compression; the header's value is never looked at.
// Without the header, the envelope carries null data.
var envelope = new DataReadResponseProtoBufEnvelope(requestHeaders.ContainsKey(SerializerConstants.AcceptCompressHeaderName)
    ? await response.CompressMessageAsync()
    : null);
// The null-conditional makes the byte count print empty if the envelope holds no data.
Console.WriteLine($"reply compressed to {envelope.Data?.Length} bytes, marked with header value {SerializerConstants.GzipMessagePackCompressionHeaderValue}");

// The receiver reads it back.
var read = await envelope.Data!.DecompressMessageAsync<DataReadResponseMessage>();
foreach (var collection in read.Data)
{
    foreach (var value in collection.Values)
    {
        // Numeric measures print their Value, so temperature shows 21.5 and 22. The valve entry
        // has a null Value, so the fallback prints its StringValue, open.
        Console.WriteLine($"{collection.Measure.Id} {value.DateTime:u} {value.Value?.ToString() ?? value.StringValue}");
    }
}
var received = read.HistoryDataReadAttributes;
Console.WriteLine($"correlation id {received.GetCorrelationId()}, from {received.GetSourceAddress()} to {received.GetDestinationAddress()}, remaining {received.GetRemainingVariableToAcquire()}");
