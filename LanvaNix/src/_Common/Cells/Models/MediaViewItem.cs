/*
 * Bindable media row model: CommunityToolkit generates change-notifying public properties from the
 * private fields, while MediaOptions and RowHeight are plain properties that raise no
 * notifications.
 */
using System.Diagnostics.CodeAnalysis;
using _Common.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using LanvaNix.Features;

namespace LanvaNix._Common.Cells.Models;

public partial class MediaViewItem : ViewItem
{
    public List<MediaOptions> MediaOptions { get; set; }
   
    [ObservableProperty]
        
    private string mediaId;
    
    [ObservableProperty]
    private string mediaThumbnail;
    
    [ObservableProperty]
    private string mediaSource;
    
    [ObservableProperty]
    private string mediaTitle;
    
    [ObservableProperty]
    private string mediaSubtitle;
    
    [ObservableProperty]
    private MediaFormatType mediaFormatType;
    
    [ObservableProperty]
    private string mediaFormatIcon;
    
    [ObservableProperty]
    private string shareableLink;
    
    [ObservableProperty]
    private int galleryId;

    /// <summary>
    /// Converts screen width from physical pixels to device-independent units, then takes a third;
    /// 1080 px at density 3 gives 120. This is recomputed on every read.
    /// </summary>
    public double RowHeight => DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density / 3;
}
