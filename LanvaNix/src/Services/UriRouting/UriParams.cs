/*
 * String map of URI parameters, with a lookup that falls back to a default and a copy as an
 * object-valued dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace LanvaNix.Services.UriRouting
{
    public class UriParams : Dictionary<string, string>
    {
        public string GetParamValue(string paramName, string @default = null)
        {
            if (TryGetValue(paramName, out var value))
            {
                return value;
            }
            return @default;
        }

        public Dictionary<string, object> ToDictionary()
        {
            // Resolves to LINQ's ToDictionary, so it builds a new dictionary rather than a view of
            // this one.
            return this.ToDictionary(pair => pair.Key, pair => (object)pair.Value);
        }
    }
}
