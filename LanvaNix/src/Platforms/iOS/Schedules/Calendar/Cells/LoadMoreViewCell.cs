/*
 * Collection view cell for a loading row, loaded from the nib named by Key, that exposes its
 * activity indicator outlet so callers can start or stop it.
 */
using System;
using Foundation;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

public partial class LoadMoreViewCell : UICollectionViewCell
{
    public const string Key = "LoadMoreViewCell";
    public static readonly UINib Nib;

    public UIActivityIndicatorView IndicatorView => indicatorView;

    static LoadMoreViewCell()
    {
        Nib = UINib.FromName(Key, NSBundle.MainBundle);
    }

    protected LoadMoreViewCell(IntPtr handle) : base(handle)
    {
        // Note: this .ctor should not contain any initialization logic.
    }
}
