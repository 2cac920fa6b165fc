using System.ComponentModel;

namespace LanvaNix.Features;

/// <summary>
/// The genders a profile or roster member can choose; the gender pickers list them in this order
/// and show the description (the name where there is none).
/// </summary>
public enum Genders
{
    Female,
    Male,
    [Description("Non-binary")]
    NonBinary
}
