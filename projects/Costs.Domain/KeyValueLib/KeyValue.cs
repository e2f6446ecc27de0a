/*
 * Holds one string key and its string value, the unit written to storage files.
 */
namespace Costs.KeyValueLib;
using System;

[Serializable]
public class KeyValue
{
    protected KeyValue() { }

    public KeyValue(string key, string value)
    {
        Key = key;
        Value = value;
    }

    public string Key { get; set; }
    public string Value { get; set; }
}
