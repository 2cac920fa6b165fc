using System.Windows.Input;
using Microsoft.Maui;

namespace LanvaNix._Common.Components;

/// <summary>
/// The cross-platform editor that a PlaceholderTextView edits the text of: the native view writes the
/// text back and runs the focus commands (the focused one gets the keyboard height).
/// </summary>
public interface ICustomEditor : IEditor
{
    ICommand EditorFocusedCommand { get; }

    ICommand EditorUnfocusedCommand { get; }
}
