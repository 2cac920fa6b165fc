/*
 * Removes the native border from every text field this handler connects.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;

namespace LanvaNix.Platforms.Handlers;

public class ExtendedEntryHandler : EntryHandler
{
    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);
        ((MauiTextField)platformView).BorderStyle = UITextBorderStyle.None;
    }
}
