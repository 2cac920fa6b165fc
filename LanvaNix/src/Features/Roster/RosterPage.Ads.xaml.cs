using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common;
using LanvaNix.Features.Roster.cells;


namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{

#if false // repeat of the constructor in RosterPage.xaml.cs (the one the container calls)
    public RosterPage()
    {
        InitializeComponent();

        collectionView.EmptyViewTemplate = new DataTemplate(() =>
        {
            return new EmptyCell();
        });
    }
#endif

    public void ShowAd(bool show)
    {

        // The third row reserves 90 units for the banner; the margin below uses the same 90.
        var rowDefinitionWithAds = new RowDefinitionCollection(new RowDefinition { Height = GridLength.Auto }, new RowDefinition(), new RowDefinition { Height = 90 });
        var rowDefinition = new RowDefinitionCollection(new RowDefinition { Height = GridLength.Auto }, new RowDefinition());

        var marginsWithAds = new Thickness(8, 0, 8, 90);
        var margins = new Thickness(8);

        // Layout properties must be set on the UI thread, so this may run after ShowAd returns.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            container.RowDefinitions = show ? rowDefinitionWithAds : rowDefinition;
            // The margin follows the remote ads flag, not the show argument, so rows and margin
            // can disagree when the two differ.
            collectionView.Margin = RemoteConfig.Current?.AppAdsEnabled == true ? marginsWithAds : margins;
        });

    }


}
