using Foundation;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

[Register("LoadMoreViewCell")]
partial class LoadMoreViewCell
{
    [Outlet]
    UIActivityIndicatorView indicatorView { get; set; }

    void ReleaseDesignerOutlets()
    {
        if (indicatorView != null)
        {
            indicatorView.Dispose();
            indicatorView = null;
        }
    }
}
