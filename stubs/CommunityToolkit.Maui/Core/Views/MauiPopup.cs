// Stand-in for CommunityToolkit.Maui.Core.Views.MauiPopup (CommunityToolkit.Maui.Core, iOS): the view
// controller a popup is presented in on iOS. Popups here are not presented, so none is ever on screen.
using UIKit;

namespace CommunityToolkit.Maui.Core.Views;

public class MauiPopup : UIViewController
{
}
