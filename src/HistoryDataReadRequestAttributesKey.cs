/*
 * Typed key that pairs a string attribute name with its expected value type.
 */
using System.Diagnostics;

namespace Lordetro.Em2s.Gateway.DataRead;

public readonly struct HistoryDataReadRequestAttributesKey<TValue>
{
    [DebuggerStepThrough]
    public HistoryDataReadRequestAttributesKey(string key) => Key = key;
    public string Key { get; }
}
