/*
 * String-keyed dictionary of loosely typed values that can be copied into an object-keyed
 * dictionary or serialized to JSON with the default serializer options.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace LanvaNix.Library.Collections;

public class JsonDictionary : Dictionary<string, object?>
{
    public JsonDictionary() { }
    public JsonDictionary(int capacity) : base(capacity) { }

    public Dictionary<object, object?> ToPlainDictionary() => this.ToDictionary(kvp => (object)kvp.Key, kvp => kvp.Value);
    
    public string ToJsonString() => JsonSerializer.Serialize(this);
}
