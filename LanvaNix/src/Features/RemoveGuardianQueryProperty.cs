/*
 * Builds navigation query parameters keyed by the name "Persona", matching
 * RemoveGuardianViewModel's QueryProperty.
 */
using LanvaNix.Services.Model;

namespace LanvaNix.Features;
public static class RemoveGuardianQueryProperty
{
    public static Dictionary<string, object?>? Create(Persona? accountPersona = null)
    {
        Dictionary<string, object?>? queryProps = new();

        if (accountPersona is not null)
            queryProps.Add(nameof(Persona), accountPersona);

        if (queryProps.Count > 0)
            return queryProps;

        // Returns null rather than an empty dictionary when no persona is given.
        return null;
    }
}
