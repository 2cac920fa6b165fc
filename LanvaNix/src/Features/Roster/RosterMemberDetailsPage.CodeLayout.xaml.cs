using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls)
    public RosterMemberDetailsPage() : base()
    {
        // The contact info sits in the header template, so it scrolls with the entries, each drawn
        // as a HeaderCell.
        var contentView = new Microsoft.Maui.Controls.CollectionView
        {
            HeaderTemplate = new Microsoft.Maui.Controls.DataTemplate(() => new UserContactInfoCell()),
            ItemTemplate = new Microsoft.Maui.Controls.DataTemplate(() => new HeaderCell()),
        };
        // The path resolves against BindingContext at runtime; nameof keeps it matched to Items
        // through renames.
        contentView.SetBinding(Microsoft.Maui.Controls.ItemsView.ItemsSourceProperty,
            nameof(RosterMemberDetailsViewModel.Items));

        Content = contentView;
    }
#endif
}
