/*
 * Adds a title, a subtitle and a separator shown by default to ViewItem.
 */
namespace LanvaNix._Common.Cells.Models;

public class GenericViewItem : ViewItem
{
    public string Title { get; set; }

    public string Subtitle { get; set; }

    public bool ShowSeparator { get; set; } = true;
}
