using UIKit;
using System.Runtime.CompilerServices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using PlatformView = UIKit.UIView;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'UIView.FrameDidChanged(NSNotification)' is unsupported on: 'ios' [deprecated in 18.0]
namespace DevExpress.Maui.Core
{
}
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'UIView.FrameDidChanged(NSNotification)' is unsupported on: 'ios' [deprecated in 18.0]
