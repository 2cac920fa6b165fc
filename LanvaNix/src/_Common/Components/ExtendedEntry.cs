/*
 * Subclasses the MAUI Entry with only an empty constructor, adding nothing else.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix._Common.Components;

public class ExtendedEntry : Entry
{
    public ExtendedEntry()
    {
    }
}
