// Stand-in for Microsoft.Maui.Platform.MauiLabel (MAUI iOS): the UILabel of a Label.
using UIKit;

namespace Microsoft.Maui.Platform;

public class MauiLabel : UILabel
{
    public UIEdgeInsets TextInsets { get; set; }
}
