/*
 * Wraps a string-to-string dictionary and exposes the standard dictionary members only through
 * explicit interface implementation, alongside typed accessors keyed by
 * HistoryDataReadRequestAttributesKey. Every write path calls ValidateReadOnly first, so a
 * read-only instance throws NotSupportedException on writes while reads pass straight through.
 * Typed reads convert the stored string with the TypeDescriptor converter for the key's value
 * type, and typed writes store the value's ToString result.
 */
using System.Collections;
using System.ComponentModel;

namespace Lordetro.Em2s.Gateway.DataRead;

public sealed class HistoryDataReadAttributes : IDictionary<string, string>
{
    /// <summary>
    /// Held by reference, not copied, so whoever passed it in can still change it even when
    /// readOnly is set.
    /// </summary>
    private readonly Dictionary<string, string> attributes;
    private readonly bool readOnly;
    
    /// <summary>
    /// Shared read-only instance over an empty dictionary, so any write through it throws.
    /// </summary>
    public static readonly HistoryDataReadAttributes Empty = new(new Dictionary<string, string>(), readOnly: true);

    public HistoryDataReadAttributes() : this(new Dictionary<string, string>(), false) { }
    
    public HistoryDataReadAttributes(Dictionary<string, string> attributes, bool readOnly)
    {
        this.attributes = attributes;
        this.readOnly = readOnly;
    }
    
    ICollection<string> IDictionary<string, string>.Keys => attributes.Keys;
    ICollection<string> IDictionary<string, string>.Values => attributes.Values;
    int ICollection<KeyValuePair<string, string>>.Count => attributes.Count;
    /// <summary>
    /// Reports read-only if either the flag is set or the inner collection itself says so.
    /// </summary>
    bool ICollection<KeyValuePair<string, string>>.IsReadOnly => readOnly || ((ICollection<KeyValuePair<string, string>>)attributes).IsReadOnly;
    string IDictionary<string, string>.this[string key] { get => attributes[key]; set { ValidateReadOnly(); attributes[key] = value; } }
    
    void IDictionary<string, string>.Add(string key, string value) { ValidateReadOnly(); attributes.Add(key, value); }
    void ICollection<KeyValuePair<string, string>>.Add(KeyValuePair<string, string> item) { ValidateReadOnly(); ((ICollection<KeyValuePair<string, string>>)attributes).Add(item); }
    void ICollection<KeyValuePair<string, string>>.Clear() { ValidateReadOnly(); attributes.Clear(); }
    bool ICollection<KeyValuePair<string, string>>.Contains(KeyValuePair<string, string> item) => attributes.Contains(item);
    bool IDictionary<string, string>.ContainsKey(string key) => attributes.ContainsKey(key);
    void ICollection<KeyValuePair<string, string>>.CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) => ((ICollection<KeyValuePair<string, string>>)attributes).CopyTo(array, arrayIndex);
    IEnumerator<KeyValuePair<string, string>> IEnumerable<KeyValuePair<string, string>>.GetEnumerator() => attributes.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable)attributes).GetEnumerator();
    bool IDictionary<string, string>.Remove(string key) { ValidateReadOnly(); return attributes.Remove(key); }
    bool ICollection<KeyValuePair<string, string>>.Remove(KeyValuePair<string, string> item) { ValidateReadOnly(); return ((ICollection<KeyValuePair<string, string>>)attributes).Remove(item); }
    bool IDictionary<string, string>.TryGetValue(string key, out string value) => attributes.TryGetValue(key, out value);
    
    /// <summary>
    /// Returns a copy, so edits to the result never reach this instance.
    /// </summary>
    public Dictionary<string, string> ToDictionary() => new(attributes);

    public bool TryGetValue<TValue>(HistoryDataReadRequestAttributesKey<TValue> key, out TValue? value)
    {
        if (attributes.TryGetValue(key.Key, out var stringValue))
        {
            // A null or empty stored value counts as found and yields default for TValue (for int,
            // 0) without any conversion attempt.
            if (string.IsNullOrEmpty(stringValue))
            {
                value = default!;
                return true;
            }
            
            // A null result from the converter is reported as false, with value left at default.
            var converter = TypeDescriptor.GetConverter(typeof(TValue));
            var convertedValue = converter.ConvertFrom(stringValue);
            if (convertedValue is not null)
            {
                // Null check has been done above
                value = (TValue)convertedValue;
                return true;
            }
            value = default!;
            return false;
        }
        value = default!;
        return false;
    }

    public void Set<TValue>(HistoryDataReadRequestAttributesKey<TValue> key, TValue? value)
    {
        ValidateReadOnly();
        // A null value is stored as null, which TryGetValue later reports as present with default.
        attributes[key.Key] = value?.ToString()!;
    }

    public bool Remove<TValue>(HistoryDataReadRequestAttributesKey<TValue> key)
    {
        ValidateReadOnly();
        return attributes.Remove(key.Key);
    }
    
    /// <summary>
    /// Guard called before every write; reads never call it.
    /// </summary>
    private void ValidateReadOnly()
    {
        if (readOnly) throw new NotSupportedException("Collection is read-only.");
    }
}
