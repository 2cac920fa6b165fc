/*
 * Wraps a store version string in a new one-entry dictionary under the key "storeVersion".
 */
using System.Collections.Generic;

namespace LanvaNix.Features.AppUpdates;

public static class StoreVersionQueryProperty
{
    public static Dictionary<string, object> Create(string storeVersion) =>
        new()
        {
            { "storeVersion", storeVersion }
        };
}
