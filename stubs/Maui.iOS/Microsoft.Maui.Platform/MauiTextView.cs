// Stand-in for Microsoft.Maui.Platform.MauiTextView (MAUI iOS): the UITextView of an Editor.
using UIKit;

namespace Microsoft.Maui.Platform;

public class MauiTextView : UITextView
{
}
