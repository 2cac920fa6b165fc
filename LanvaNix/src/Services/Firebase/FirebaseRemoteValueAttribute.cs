/*
 * Attribute that tags a property with one remote config key, stored as given and inherited by
 * derived types.
 */
namespace LanvaNix.Services.Firebase;

[AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
public sealed class FirebaseRemoteValueAttribute : Attribute
{
    public string Key { get; }
    public FirebaseRemoteValueAttribute(string key)
    {
        Key = key;
    }
}
