using UIKit;
using Foundation;
using System;
using ObjCRuntime;
using System.Linq;
using CoreGraphics;
using MetadataExtractor;

namespace LanvaNix.Platforms.iOS;

public static class UIUtil
{
    /// <summary>
    /// Loads the nib with no owner and returns its first top-level object as TView.
    /// </summary>
    public static TView LoadViewFromNib<TView>(string nibName) where TView : UIView
    {
        var viewPtr = NSBundle.MainBundle.LoadNib(nibName, null, null).ValueAt(0);

        return Runtime.GetNSObject<TView>(viewPtr);
    }

    /// <summary>
    /// Same as <see cref="UINib.Instantiate"/> but with no need to pass <see cref="NSDictionary"/>
    /// </summary>
    /// <remarks>Instantiate from nibs where the Owner has generic type set to your custom <see cref="UIView"/> and Instantiate with <see cref="NOT"/> the File's owner will cause crash!</remarks>
    /// <typeparam name="T">Your neeeded <see cref="UIView"/>'s Type</typeparam>
    /// <param name="owner">
    ///     <para>The owner object to associate with the nib's top-level objects. The owner is usually an instance of UIViewController, but it can be any object. If this parameter is null, the top-level objects are unowned and must be explicitly stored in a strong reference by your code.</para>
    /// </param>
    /// <returns></returns>
    public static T CreateFromNib<T>(NSObject owner = null) where T : UIView
    {
        var type = typeof(T);
        // The nib is looked up by the type's simple name, so a view class MyCell needs a nib named
        // MyCell.
        var nibName = type.Name;
        var nibContents = NSBundle.MainBundle.LoadNib(nibName, owner, null);

        // An empty nib raises EmptyXibException instead of reading an element that does not exist.
        if (nibContents.Count == 0)
        {
            throw new EmptyXibException();
        }

        // Only the first top-level object is returned; any others in the nib are ignored.
        return Runtime.GetNSObject<T>(nibContents.ValueAt(0));
    }

    /// <summary>
    /// Instantiate <see cref="UIView"/> from .xib/.nib file
    /// </summary>
    /// <remarks>Instantiate from nibs where the Owner has generic type set to your custom <see cref="UIView"/> and Instantiate with <see cref="NOT"/> the File's owner will cause crash!</remarks>
    /// <param name="nibName">Nib/xib file name without extension</param>
    /// <param name="owner">
    ///     <para>The owner object to associate with the nib's top-level objects. The owner is usually an instance of UIViewController, but it can be any object. If this parameter is null, the top-level objects are unowned and must be explicitly stored in a strong reference by your code.</para>
    /// </param>
    public static UIView CreateFromNib(string nibName, NSObject owner = null)
    {
        var nibContents = NSBundle.MainBundle.LoadNib(nibName, owner, null);

        if (nibContents.Count == 0)
        {
            throw new EmptyXibException();
        }

        return Runtime.GetNSObject<UIView>(nibContents.ValueAt(0));
    }

    /// <summary>
    /// Adds the view to the container and pins all four edges at zero offset. The bottom and right
    /// constraints are written container-to-view, which gives the same zero gap.
    /// </summary>
    public static void AddAndExpandInParent(this UIView view, UIView container)
    {
        container.AddSubview(view);
        view.TranslatesAutoresizingMaskIntoConstraints = false;
        view.TopAnchor.ConstraintEqualTo(container.TopAnchor).Active = true;
        view.LeftAnchor.ConstraintEqualTo(container.LeftAnchor).Active = true;
        container.BottomAnchor.ConstraintEqualTo(view.BottomAnchor).Active = true;
        container.RightAnchor.ConstraintEqualTo(view.RightAnchor).Active = true;
    }

    /// <summary>
    /// Presents a one-button alert from the topmost presented controller of the key window. A
    /// controller that is already presenting another cannot present a second one.
    /// </summary>
    public static void ShowAlert(string message)
    {
        var okCancelAlertController = UIAlertController.Create("Message", message, UIAlertControllerStyle.Alert);
        okCancelAlertController.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, null));

        var rootViewController = UIApplication.SharedApplication.KeyWindow.RootViewController;

        // find top presenting view controller
        while (rootViewController.PresentedViewController != null)
        {
            rootViewController = rootViewController.PresentedViewController;
        }

        // show alert
        rootViewController.PresentViewController(okCancelAlertController, true, null);
    }

    /// <summary>
    /// Screen bounds inside the key window's safe-area insets, minus the toolbar height and the
    /// gap. Insets count as 0 without a key window. Example: 390x844 screen, top 47, bottom 34,
    /// toolbar 44 gives (0, 47, 390, 719).
    /// </summary>
    public static CGRect GetExpandedViewFrame(float toolbarHeightInPt = 44, float gapInPt = 0)
    {
        var toolBarHeight = new nfloat(toolbarHeightInPt);
        nfloat bottomPadding = UIApplication.SharedApplication.KeyWindow?.SafeAreaInsets.Bottom ?? 0;
        nfloat leftPadding = UIApplication.SharedApplication.KeyWindow?.SafeAreaInsets.Left ?? 0;
        nfloat topPadding = UIApplication.SharedApplication.KeyWindow?.SafeAreaInsets.Top ?? 0;
        nfloat rightPadding = UIApplication.SharedApplication.KeyWindow?.SafeAreaInsets.Right ?? 0;
        var phoneScreenBounds = UIScreen.MainScreen.Bounds;

        return new CGRect(leftPadding, topPadding, phoneScreenBounds.Width - leftPadding - rightPadding, phoneScreenBounds.Height - topPadding - bottomPadding - toolBarHeight - new nfloat(gapInPt));
    }

    /// <summary>
    /// Multiplies by the screen scale; for example, 10 pt on a 3x screen is 30 px.
    /// </summary>
    public static nfloat ConvertPointsToPixels(this float points)
    {
        return (new nfloat(points) * UIScreen.MainScreen.Scale);
    }

    public class EmptyXibException : Exception {}
}
