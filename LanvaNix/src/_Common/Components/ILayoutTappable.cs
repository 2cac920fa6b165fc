using System.Windows.Input;

namespace LanvaNix._Common.Components;

/// <summary>
/// A layout whose tap runs a command (wired in MauiProgram's layout handler mapping).
/// </summary>
public interface ILayoutTappable
{
    ICommand Tap { get; set; }
}
