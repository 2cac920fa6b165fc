using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;

namespace LanvaNix.Platforms.Handlers;

public class ExtendedEntryHandler : EntryHandler
{
    protected override void ConnectHandler(MauiTextField platformView)
    {
        base.ConnectHandler(platformView);
        // Removes the native border so only MAUI styling shows.
        platformView.BorderStyle = UITextBorderStyle.None;
    }
}
