/*
 * Runs messages through the protobuf and gzip helpers the way a replier and its receiver do. Each
 * test asserts that a value comes back equal after CompressMessageAsync then
 * DecompressMessageAsync, or after ProtoSerialize then ProtoDeserialize. The constructor registers
 * the runtime type model, and since xUnit builds a new class instance for each test, this happens
 * before every test. Edge cases covered are empty bytes, a null message, null or empty value
 * lists, and a reply nested in a DataReadResponseProtoBufEnvelope.
 */
namespace Lordetro.Em2s.Gateway.DataRead.Tests;

/// <summary>
/// Messages through the protobuf and gzip helpers, as a replier and its receiver use them.
/// </summary>
public class MessageCompressionTests
{
    private static readonly StatusInfo Ok = new(true, "OK", "read");

    public MessageCompressionTests() => ProtoBufSerializationExtensions.RegisterRuntimeTypeModel();

    [Fact]
    public async Task CompressedMessageReadsBack()
    {
        var compressed = await Ok.CompressMessageAsync();

        Assert.Equal(Ok, await compressed.DecompressMessageAsync<StatusInfo>());
    }

    [Fact]
    public async Task EmptyDataReadsAsNullAndNullMessageThrows()
    {
        // Zero-length input yields null instead of throwing, while a null message is rejected
        // before any compression starts.
        Assert.Null(await Array.Empty<byte>().DecompressMessageAsync<StatusInfo>());
        await Assert.ThrowsAsync<ArgumentNullException>(() => ((StatusInfo)null!).CompressMessageAsync());
    }

    [Fact]
    public void ProtoSerializedRequestReadsBack()
    {
        var request = new PublishDataReadRequest("gateway", "connector-queue", "opc",
            [new MeasureRequestDto("temperature", new DateTime(2026, 1, 1), new DateTime(2026, 1, 2))]);

        // This path is synchronous and uncompressed, checking the plain protobuf form of a
        // request.
        var read = request.ProtoSerialize().ProtoDeserialize<PublishDataReadRequest>();

        // Comparing tuples checks all three address and name strings in one assertion.
        Assert.Equal(("gateway", "connector-queue", "opc"), (read.SourceAddress, read.DestinationAddress, read.ConnectorName));
        Assert.Equal(request.MeasureRequests, read.MeasureRequests);
    }

    [Fact]
    public async Task DataReadReplyCarriedCompressedInEnvelope()
    {
        var request = new HistoryDataReadRequestDto("opc", [new MeasureRequestDto("temperature", DateTime.MinValue, DateTime.MaxValue)])
        {
            ForceDirectRead = true
        };
        var attributes = new HistoryDataReadAttributes();
        // The remaining count of 4 travels inside the attributes and is checked after the round
        // trip, proving that attributes survive compression.
        attributes.Set(AsynchronousHistoryDataReadRequestExtensions.RemainingVariableToAcquireKey, 4);
        var value = new MeasureDataDto(new DateTime(2026, 3, 1, 0, 0, 0, DateTimeKind.Utc), 21.5, null);
        var message = new DataReadResponseMessage(Guid.NewGuid(), Ok,
            [new MeasureDataCollectionDto(request.MeasureRequests[0].Measure, [value], Ok)], attributes);

        var envelope = new DataReadResponseProtoBufEnvelope(await message.CompressMessageAsync());
        // The reply is read back from the envelope's bytes, as a receiver would do.
        var read = await envelope.Data!.DecompressMessageAsync<DataReadResponseMessage>();

        Assert.Equal(message.RequestId, read.RequestId);
        Assert.Equal("temperature", read.Data.Single().Measure);
        Assert.Equal(value, read.Data.Single().Values.Single());
        Assert.Equal(4, read.HistoryDataReadAttributes.GetRemainingVariableToAcquire());
    }

    [Fact]
    public async Task EmptyDataListsReadBackEmptyNotNull()
    {
        // This collection is built with a null value list, while the second response has no
        // collections at all.
        var response = new DataReadResponseDto(Ok, [new MeasureDataCollectionDto("pressure", null, Ok)]);
        var empty = new DataReadResponseDto(Ok, []);

        var read = await (await response.CompressMessageAsync()).DecompressMessageAsync<DataReadResponseDto>();
        var readEmpty = await (await empty.CompressMessageAsync()).DecompressMessageAsync<DataReadResponseDto>();

        Assert.Equal("pressure", read.Data.Single().Measure.Id);
        // The null list comes back as an empty list, so readers can enumerate it without a null
        // check.
        Assert.Empty(read.Data.Single().Values);
        Assert.Empty(readEmpty.Data);
    }

    [Fact]
    public async Task RegisteredConnectorsReadBackWithCapabilities()
    {
        var connectors = new RegisteredConnectorsResponse(
            [new ConnectorInfoDto("plant-a", "opc", new ConnectorCapabilitiesDto(true, false, true))]);

        var read = await (await connectors.CompressMessageAsync()).DecompressMessageAsync<RegisteredConnectorsResponse>();

        // Collection equality compares each connector, including its three capability flags true,
        // false and true.
        Assert.Equal(connectors.Connectors, read.Connectors);
    }
}
