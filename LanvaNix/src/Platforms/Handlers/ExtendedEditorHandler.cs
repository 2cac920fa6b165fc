/*
 * Extends the iOS editor handler so that text typed inside a scroll view stays above the keyboard.
 * ConnectHandler subscribes to the text view's Changed event and to the keyboard did-show
 * notification, and DisconnectHandler undoes both. The notification handler records the keyboard's
 * end frame. OnTextChanged then reads that frame to decide how far to inset and scroll the nearest
 * parent UIScrollView.
 */
using System;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using LanvaNix.Platforms.iOS.Extensions;
using UIKit;

namespace LanvaNix.Platforms.Handlers;

public class ExtendedEditorHandler : EditorHandler
{
    /// <summary>
    /// Set only on the first keyboard show while the editor is focused; the zero check in the
    /// condition keeps later shows from overwriting it.
    /// </summary>
    private double _initialOffset;
    /// <summary>
    /// Keyboard frame from the latest did-show notification; it stays empty until the keyboard has
    /// shown once, so overlap checks before then use an empty frame.
    /// </summary>
    private CGRect _keyboardFrame;
    private NSObject _observerShowKeyboard;
    // Plain MAUI types the platform view as object; on iOS it is the MauiTextView.
    public new MauiTextView PlatformView => (MauiTextView)base.PlatformView;

    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);
        ((MauiTextView)platformView).Changed += OnTextChanged;

        RegisterForKeyboardNotifications();
    }

    protected override void DisconnectHandler(object platformView)
    {
        base.DisconnectHandler(platformView);
        ((MauiTextView)platformView).Changed -= OnTextChanged;
        UnregisterForKeyboardNotifications();
    }

    private void RegisterForKeyboardNotifications()
    {
        // The null check keeps a repeated connect from adding a second observer.
        if (_observerShowKeyboard == null)
        {
            _observerShowKeyboard = UIKeyboard.Notifications.ObserveDidShow(OnShowedKeyboardNotification);
        }
    }

    private void OnShowedKeyboardNotification(object sender, UIKeyboardEventArgs args)
    {
        var uiScrollView = PlatformView.IsParentScrollView();
        _keyboardFrame = UIKeyboard.FrameEndFromNotification(args.Notification);
        if (PlatformView.IsFirstResponder && _initialOffset == 0 && uiScrollView != null && PlatformView.SelectedTextRange != null)
        {
            var CaretY = PlatformView.GetCaretRectForPosition(PlatformView.SelectedTextRange.End).Y;
            // Example: bottom Y of 500 plus caret Y of 40, in a 700-high scroll view with a
            // 300-high keyboard, gives 540 - (700 - 300) = 140.
            var offset = PlatformView.GetRelativeBottomY(uiScrollView) + CaretY - (uiScrollView.Frame.Height - _keyboardFrame.Height);
            _initialOffset = offset;
        }
    }

    private void UnregisterForKeyboardNotifications()
    {
        if (_observerShowKeyboard != null)
        {
            _observerShowKeyboard.Dispose();
            _observerShowKeyboard = null;
        }
    }

    private void OnTextChanged(object sender, EventArgs e)
    {
        var inputView = sender as UITextView;
        if (inputView == null)
        {
            return;
        }

        var uiScrollView = inputView.IsParentScrollView();
        if (inputView.IsKeyboardOverlapping(_keyboardFrame) && uiScrollView != null)
        {
            var entryBottom = inputView.GetRelativeBottomY(uiScrollView);
            var parentHeight = uiScrollView.Frame.Height;

            // How far the editor's bottom sits below the keyboard's top edge; the same value
            // becomes the bottom inset, the indicator inset and the vertical scroll offset.
            var delta = ((nfloat)entryBottom - (parentHeight - _keyboardFrame.Height));

            uiScrollView.ContentInset = new UIEdgeInsets(0, 0, (nfloat)delta, 0);
            uiScrollView.ScrollIndicatorInsets = new UIEdgeInsets(0, 0, (nfloat)delta, 0);
            uiScrollView.SetContentOffset(new CoreGraphics.CGPoint(0, delta), false);
        }
    }
}
