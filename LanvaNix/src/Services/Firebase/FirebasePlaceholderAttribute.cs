/*
 * Base attribute whose two flags, both true by default, choose whether a placeholder applies on
 * create and on update.
 */
namespace LanvaNix.Services.Firebase;

public abstract class FirebasePlaceholderAttribute : Attribute
{
    public bool ApplyOnCreate { get; }
    public bool ApplyOnUpdate { get; }

    public FirebasePlaceholderAttribute(bool applyOnCreate = true, bool applyOnUpdate = true)
    {
        ApplyOnCreate = applyOnCreate;
        ApplyOnUpdate = applyOnUpdate;
    }
}
