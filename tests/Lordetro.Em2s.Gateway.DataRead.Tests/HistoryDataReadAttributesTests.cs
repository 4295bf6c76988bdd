/*
 * Checks HistoryDataReadAttributes as a string-keyed store that keeps typed values as text, and
 * the asynchronous history read getters that read its well-known keys. The tests fix the rules a
 * change must keep. A typed Set stores text under the key's plain name, and ToDictionary hands out
 * a copy. The shared Empty instance refuses every change. A stored null still counts as present,
 * text that cannot convert throws on a typed read, and absent keys read as null or zero.
 */
using static Lordetro.Em2s.Gateway.DataRead.AsynchronousHistoryDataReadRequestExtensions;

namespace Lordetro.Em2s.Gateway.DataRead.Tests;

/// <summary>
/// Typed history read attributes and the asynchronous history read getters over them.
/// </summary>
public class HistoryDataReadAttributesTests
{
    [Fact]
    public void TypedValuesAreStoredAsTextAndRemoved()
    {
        var attributes = new HistoryDataReadAttributes();

        // The integer 12 is stored as the text "12" under the name RemainingVariableToAcquire, as
        // the next assertion shows through the dictionary view.
        attributes.Set(RemainingVariableToAcquireKey, 12);

        Assert.Equal("12", attributes.ToDictionary()["RemainingVariableToAcquire"]);
        Assert.True(attributes.TryGetValue(RemainingVariableToAcquireKey, out var remaining));
        Assert.Equal(12, remaining);
        Assert.True(attributes.Remove(RemainingVariableToAcquireKey));
        Assert.False(attributes.TryGetValue(RemainingVariableToAcquireKey, out _));
    }

    [Fact]
    public void ToDictionaryIsACopy()
    {
        var attributes = new HistoryDataReadAttributes();
        attributes.Set(SourceAddressKey, "gateway");

        // Writing into the returned dictionary must not reach the attributes, so the getter below
        // still sees "gateway".
        attributes.ToDictionary()["SourceAddress"] = "changed";

        Assert.Equal("gateway", attributes.GetSourceAddress());
    }

    [Fact]
    public void SharedEmptyRefusesChanges()
    {
        // Viewing Empty through IDictionary checks that the interface indexer and IsReadOnly also
        // refuse changes, not just the typed Set and Remove.
        IDictionary<string, string> asDictionary = HistoryDataReadAttributes.Empty;

        Assert.Throws<NotSupportedException>(() => HistoryDataReadAttributes.Empty.Set(SourceAddressKey, "gateway"));
        Assert.Throws<NotSupportedException>(() => HistoryDataReadAttributes.Empty.Remove(SourceAddressKey));
        Assert.Throws<NotSupportedException>(() => asDictionary["SourceAddress"] = "gateway");
        Assert.True(asDictionary.IsReadOnly);
        Assert.Empty(HistoryDataReadAttributes.Empty.ToDictionary());
    }

    [Fact]
    public void StoredNullReadsAsPresentDefaultAndUnconvertibleTextThrows()
    {
        // The seeded text "many" cannot convert to an integer, so it is only detected when it is
        // read as one.
        var attributes = new HistoryDataReadAttributes(new Dictionary<string, string> { ["RemainingVariableToAcquire"] = "many" }, false);
        attributes.Set(DestinationAddressKey, null);

        // A key set to null is reported as found, with a null value, rather than as absent.
        Assert.True(attributes.TryGetValue(DestinationAddressKey, out var destination));
        Assert.Null(destination);
        // A failed conversion surfaces as ArgumentException; it is not swallowed into the default
        // of zero.
        Assert.Throws<ArgumentException>(() => attributes.GetRemainingVariableToAcquire());
    }

    [Fact]
    public void AsynchronousHistoryReadGettersReadKeysAndDefaultWhenAbsent()
    {
        var correlationId = Guid.NewGuid();
        var attributes = new HistoryDataReadAttributes();
        attributes.Set(CorrelationIdKey, correlationId);
        attributes.Set(SourceAddressKey, "gateway");
        attributes.Set(DestinationAddressKey, "connector-queue");
        attributes.Set(RemainingVariableToAcquireKey, 7);

        Assert.Equal(correlationId, attributes.GetCorrelationId());
        Assert.Equal("gateway", attributes.GetSourceAddress());
        Assert.Equal("connector-queue", attributes.GetDestinationAddress());
        Assert.Equal(7, attributes.GetRemainingVariableToAcquire());

        // Read from the shared Empty instance, every getter falls back to its default: null for
        // the identifier and both addresses, and 0 for the remaining count.
        var empty = HistoryDataReadAttributes.Empty;
        Assert.Null(empty.GetCorrelationId());
        Assert.Null(empty.GetSourceAddress());
        Assert.Null(empty.GetDestinationAddress());
        Assert.Equal(0, empty.GetRemainingVariableToAcquire());
    }
}
