using LanvaNix._Common.Components;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Roster.cells;

/// <summary>
/// The row shown in place of a member's contact details when they are private
/// (RosterContactInfoSetToPrivateViewItem): a 35-high row with a footnote and a separator at the bottom.
/// </summary>
public class RosterContactInfoSetToPrivateCell : ContentView
{
    public RosterContactInfoSetToPrivateCell()
    {
        var label = new Label
        {
            Padding = new Thickness(16, 0),
            Text = AppRes.ContactInfoSetToPrivate,
            VerticalOptions = LayoutOptions.Center
        };
        if (Application.Current?.Resources.TryGetValue("FootnoteRegularSecondaryColor", out var style) == true)
            label.Style = style as Style;

        Content = new Grid
        {
            HeightRequest = 35,
            Children = { label, new LineSeparatorComponent { VerticalOptions = LayoutOptions.End } }
        };
    }
}
