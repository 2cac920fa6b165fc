/*
 * Presents the system color picker from the key window's root view controller. Each color the user
 * selects is converted to a MAUI Color and passed to the caller's callback through a small
 * delegate.
 */
using System;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using UIKit;

namespace LanvaNix.Platforms.Helper;

public class ColorPickerHelper
{
    public static void ColorPicker(Action<Color> action, Color color = null)
    {
        var colorPicker = new UIColorPickerViewController()
        {
            Delegate = new ColorPickerDelegate(x => HandleColorSelection(x, action)),
            SupportsAlpha = false,
            SelectedColor = color != null ? new UIColor((nfloat)color.Red, (nfloat)color.Green, (nfloat)color.Blue, 1) : UIColor.White
        };
        UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(colorPicker, true, null);
    }

    protected static void HandleColorSelection(UIColor color, Action<Color> action)
    {
        action.Invoke(color.ToColor());
    }
}

public class ColorPickerDelegate : UIColorPickerViewControllerDelegate
{
    private readonly Action<UIColor> colorSelectedAction;

    public ColorPickerDelegate(Action<UIColor> colorSelectedAction)
    {
        this.colorSelectedAction = colorSelectedAction;
    }

    public override void DidSelectColor(UIColorPickerViewController viewController, UIColor color, bool continuously)
    {
        colorSelectedAction.Invoke(color);
    }
}
