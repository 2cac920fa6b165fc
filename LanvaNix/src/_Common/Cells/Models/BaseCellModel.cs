/*
 * Base for list cell models, adding text, two click hooks, alignment and display flags to
 * ViewItem; every member is virtual so subclasses can override it.
 */
using System.Windows.Input;
using LanvaNix._Common.Components;

namespace LanvaNix._Common.Cells.Models;

public class BaseCellModel : ViewItem
{
    public BaseCellModel()
    {
    }

    public virtual string PrimaryText { get; set; }

    public virtual string SecondaryText { get; set; }

    public virtual Action OnClickAction { get; set; }

    public virtual ICommand OnCellClickCommand { get; set; }

    public virtual TextAlignment HorizontalTextAlignment { get; set; }

    public virtual bool IsActionIconVisible { get; set; } = true;

    public virtual bool ShowSeparator { get; set; } = true;

    /// <summary>
    /// Text is uppercased unless a cell sets another transform.
    /// </summary>
    public virtual TextTransform TextTransform { get; set; } = TextTransform.Uppercase;
}
