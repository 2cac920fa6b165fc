// Stand-in for Microsoft.Maui.Platform.MauiTextField (MAUI iOS): the UITextField of an Entry.
using UIKit;

namespace Microsoft.Maui.Platform;

public class MauiTextField : UITextField
{
}
