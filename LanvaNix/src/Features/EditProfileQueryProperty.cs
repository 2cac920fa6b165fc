/*
 * Packs a Persona into a one-entry dictionary under the key "Persona".
 */
using LanvaNix.Services.Model;
using System.Collections.Generic;


namespace LanvaNix.Features;
public static class EditProfileQueryProperty
{
    public static Dictionary<string, object> Create(Persona persona) 
    {
        // A null persona returns null rather than an empty dictionary.
        return persona is not null ? new() {{"Persona",persona}} : null;
    } 
}
