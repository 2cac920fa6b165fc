/*
 * Subclasses the MAUI Editor with only an empty constructor, adding nothing else.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix._Common.Components;

public class ExtendedEditor : Editor
{
    public ExtendedEditor()
    {
    }
}
