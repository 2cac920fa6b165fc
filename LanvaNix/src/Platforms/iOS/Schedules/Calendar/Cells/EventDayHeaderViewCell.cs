/*
 * Day header cell loaded from its nib; it exposes its two outlet labels read-only as Header and
 * SubHeader so callers set their text directly, and it holds no state or logic of its own.
 */
using Foundation;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

[Register("EventDayHeaderViewCell")]
public class EventDayHeaderViewCell : UICollectionViewCell
{
    public static readonly NSString Key = new("EventDayHeaderViewCell");
    public static readonly UINib Nib = UINib.FromName("EventDayHeaderViewCell", NSBundle.MainBundle);
    [Outlet]
    private UILabel dayHeader1Label { get; set; }
    [Outlet]
    private UILabel dayHeader2Label { get; set; }

    /// <summary>
    /// Returns the outlet itself, which is null if the nib did not connect it or after
    /// ReleaseDesignerOutlets.
    /// </summary>
    public UILabel Header
    {
        get
        {
            return dayHeader1Label;
        }
    }

    public UILabel SubHeader
    {
        get
        {
            return dayHeader2Label;
        }
    }

    protected EventDayHeaderViewCell(IntPtr handle) : base(handle)
    {
        // Note: this .ctor should not contain any initialization logic.
    }

    /// <summary>
    /// Disposes both labels and clears the references; the null checks allow repeated calls.
    /// </summary>
    private void ReleaseDesignerOutlets()
    {
        if (dayHeader1Label != null)
        {
            dayHeader1Label.Dispose();
            dayHeader1Label = null;
        }
        if (dayHeader2Label != null)
        {
            dayHeader2Label.Dispose();
            dayHeader2Label = null;
        }
    }
}
