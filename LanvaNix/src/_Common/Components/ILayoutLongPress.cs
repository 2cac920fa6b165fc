using System.Windows.Input;

namespace LanvaNix._Common.Components;

/// <summary>
/// A layout whose long press runs a command (wired in MauiProgram's layout handler mapping).
/// </summary>
public interface ILayoutLongPress
{
    ICommand LongPress { get; set; }
}
