/*
 * Carries what an ad cell needs to request and show an ad: unit id, size, ad manager, event
 * category, a loading flag and whether a request was made; the two subclasses differ only by type.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Platforms.Views;
using LanvaNix.Services.Ads;

namespace LanvaNix._Common.Cells.Models;

public partial class BaseAdViewItem : ViewItem
{
    public string UnitId { get; set; }

    public int Height { get; set; }

    public int Width { get; set; }
    
    public IAdManager AdManager { get; set; }

    public EventCategory EventCategory { get; set; }
    
    [ObservableProperty] private bool isLoading;

    public bool AdRequested { get; set; }
}

public class AdViewItem : BaseAdViewItem
{
}

public class SponsorAdViewItem : BaseAdViewItem
{
}
