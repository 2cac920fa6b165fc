/*
 * Simple text cell with a text color, an optional label icon and an indicator icon.
 */
namespace LanvaNix._Common.Cells.Models;

public class GenericSimpleViewItem : GenericViewItem
{
    public GenericSimpleViewItem()
    {
        // The color comes from the TextPrimaryLight resource at construction, and the label icon
        // defaults to 26 by 26.
        TextColor = Utils.ColorUtil.GetColorFromResource("TextPrimaryLight");
        LabelIconHeight = 26;
        LabelIconWidth = 26;
    }

    public Color TextColor { get; set; }

    public bool ShowIndicator { get; set; }

    public int LabelIconHeight { get; set; }

    public int LabelIconWidth { get; set; }

    public bool ShowLabelIcon { get; set; }

    public string LabelIconSource { get; set; }

    public string IndicatorIconSource { get; set; }
}
