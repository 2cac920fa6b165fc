/*
 * Keeps the focused control of a MAUI page visible on iOS while the software keyboard is up, then
 * restores the page when the keyboard hides. Keyboard and app-lifecycle observers are added in
 * ViewWillAppear and removed in ViewWillDisappear. When a keyboard notification arrives, the
 * focused view is found and the handler picks one of two strategies. If the view sits inside a
 * scroll view, the handler sets scroll insets and the content offset. Otherwise it shrinks the
 * height of the page's root frame. Fields shared between the handlers record the keyboard state,
 * the height before shrinking, the current shift and the original scroll offset, so later
 * notifications can recompute or undo the change.
 */
using System;
using CoreGraphics;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Platform;
using LanvaNix.Platforms.iOS.Extensions;
using UIKit;

namespace LanvaNix.ViewControllers
{
    public class PlatformPageViewController : PageViewController
    {
        /// <summary>
        /// Tokens returned by the notification center; each is disposed and nulled on removal, so a
        /// null token means "not registered".
        /// </summary>
        private NSObject _observerHideKeyboard;
        private NSObject _observerShowKeyboard;
        private NSObject _observerChangeFrameKeyboard;
        private NSObject _didBecomeActive;
        private NSObject _didEnterBackground;
        private NSObject _willEnterForeGround;
        /// <summary>
        /// Set once teardown starts; the show and hide handlers check it and return early, while
        /// the frame-change handler does not.
        /// </summary>
        private bool _disposing;

        /// <summary>
        /// How far the page height is currently reduced for the keyboard; zero once the page is
        /// shifted back down.
        /// </summary>
        private nfloat _currentShift = 0;
        /// <summary>
        /// Guards against duplicate show or hide notifications, and lets frame changes be ignored
        /// while no keyboard is shown.
        /// </summary>
        private bool _isKeyboardShown;
        /// <summary>
        /// Becomes true only in the completion of the shrink animation, so OnDidBecomeActive
        /// ignores a shift that is still animating.
        /// </summary>
        private bool _pageWasShiftedUp;
        /// <summary>
        /// Scroll offset captured before the first keyboard scroll; null means no scroll adjustment
        /// is pending.
        /// </summary>
        private CGPoint? _initialContentOffset;
        /// <summary>
        /// Remembers which scroll view was adjusted, so the hide handler can restore it when no
        /// responder can be found.
        /// </summary>
        private UIScrollView _scrolledView;
        private nfloat? _pageHeightBeforeKeyboard;
        /// <summary>
        /// Tracked through the background and foreground notifications; frame changes seen while
        /// backgrounded only update _currentShift.
        /// </summary>
        private bool _isInBackground;

        public PlatformPageViewController(Microsoft.Maui.IView page, IMauiContext mauiContext) : base(page, mauiContext)
        {
        }

        /// <summary>
        /// Observers are attached on every appearance and detached in ViewWillDisappear, so
        /// notifications reach only the visible page.
        /// </summary>
        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            // These three lifecycle tokens are held in fields so ViewWillDisappear can remove and
            // dispose them.
            _didBecomeActive = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.DidBecomeActiveNotification, OnDidBecomeActive);
            _didEnterBackground = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.DidEnterBackgroundNotification, OnDidEnterBackground);
            _willEnterForeGround = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.WillEnterForegroundNotification, OnWillEnterForeground);
            RegisterForKeyboardNotifications();
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            if (_didBecomeActive is not null)
            {
                NSNotificationCenter.DefaultCenter.RemoveObserver(_didBecomeActive);
                _didBecomeActive.Dispose();
                _didBecomeActive = null;
            }
            if (_didEnterBackground is not null)
            {
                NSNotificationCenter.DefaultCenter.RemoveObserver(_didEnterBackground);
                _didEnterBackground.Dispose();
                _didEnterBackground = null;
            }
            if (_willEnterForeGround is not null)
            {
                NSNotificationCenter.DefaultCenter.RemoveObserver(_willEnterForeGround);
                _willEnterForeGround.Dispose();
                _willEnterForeGround = null;
            }
            // Also resets _isKeyboardShown, so the first show notification after the page
            // reappears is handled.
            UnregisterForKeyboardNotifications();
        }
        /// <summary>
        /// It protects from doing repeateckly operations on disposing page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _disposing = true;
            base.Dispose(disposing);
        }

        private void OnDidBecomeActive(NSNotification notification)
        {
            if (View is not null)
            {
                // Reapplies the shrunken height from the saved values, e.g. a saved height of 800
                // and a shift of 300 give 500; this happens only while a completed shift is still
                // in effect.
                if (_isKeyboardShown && _pageWasShiftedUp && _currentShift != 0 && _pageHeightBeforeKeyboard.HasValue)
                {
                    View.Frame = new CGRect(View.Frame.X, View.Frame.Y, View.Frame.Width, _pageHeightBeforeKeyboard.Value - _currentShift);
                }
            }
        }

        private void OnWillEnterForeground(NSNotification notification)
        {
            _isInBackground = false;
        }

        private void OnDidEnterBackground(NSNotification notification)
        {
            _isInBackground = true;
        }

        private void RegisterForKeyboardNotifications()
        {
            // The null checks keep registration idempotent, so repeated calls never attach a
            // second handler.
            if (_observerShowKeyboard is null)
                _observerShowKeyboard = UIKeyboard.Notifications.ObserveWillShow(OnShowKeyboardNotification);
            if (_observerHideKeyboard is null)
                _observerHideKeyboard = UIKeyboard.Notifications.ObserveWillHide(OnHideKeyboardNotification);
            if (_observerChangeFrameKeyboard is null)
                _observerChangeFrameKeyboard = UIKeyboard.Notifications.ObserveWillChangeFrame(OnChangeFrameKeyboardNotification);
        }

        private void UnregisterForKeyboardNotifications()
        {
            _isKeyboardShown = false;
            if (_observerShowKeyboard != null)
            {
                _observerShowKeyboard.Dispose();
                _observerShowKeyboard = null;
            }
            if (_observerHideKeyboard != null)
            {
                _observerHideKeyboard.Dispose();
                _observerHideKeyboard = null;
            }

            if (_observerChangeFrameKeyboard != null)
            {
                _observerChangeFrameKeyboard.Dispose();
                _observerChangeFrameKeyboard = null;
            }
        }

        private void OnShowKeyboardNotification(object sender, UIKeyboardEventArgs args)
        {
            // The flag is set before the responder and overlap checks, so a show notification with
            // no focused or overlapped view still counts as "shown".
            if (_disposing || !IsViewLoaded || _isKeyboardShown)
                return;

            _isKeyboardShown = true;

            var activeView = View.FindFirstResponder();
            if (activeView is null)
                return;

            var keyboardFrame = UIKeyboard.FrameEndFromNotification(args.Notification);

            // Do nothing if there's no overlapping
            if (!activeView.IsKeyboardOverlapping(keyboardFrame))
                return;

            // A scroll-view ancestor is adjusted by scrolling; without one, the whole page is
            // shrunk instead.
            var scrollView = activeView.IsParentScrollView();
            if (scrollView != null)
            {
                ScrollToActiveView(activeView, scrollView, keyboardFrame);
            }
            else
            {
                ShiftPageUp(activeView, args.Notification);
            }
        }

        private void OnHideKeyboardNotification(object sender, UIKeyboardEventArgs args)
        {
            if (_disposing || !IsViewLoaded || !_isKeyboardShown)
                return;

            _isKeyboardShown = false;

            // With no responder left, both kinds of state are undone: the remembered scroll view
            // if there is one, then the page height.
            var activeView = View.FindFirstResponder();
            if (activeView is null)
            {
                if (_scrolledView is not null)
                    ScrollToDefaultState(_scrolledView);
                ShiftPageDown(args.Notification);
                return;
            }

            var scrollView = activeView.IsParentScrollView();
            if (scrollView != null)
            {
                ScrollToDefaultState(scrollView);
            }
            else
            {
                ShiftPageDown(args.Notification);
            }
        }

        private void OnChangeFrameKeyboardNotification(object sender, UIKeyboardEventArgs args)
        {
            // Frame changes such as a suggestion bar toggling are handled only between a processed
            // show and hide.
            if (!_isKeyboardShown)
                return;

            var activeView = View.FindFirstResponder();
            if (activeView is null)
                return;

            var keyboardFrame = UIKeyboard.FrameEndFromNotification(args.Notification);
            var overlapping = activeView.IsKeyboardOverlapping(keyboardFrame);

            // For example, a saved height of 800, a current height of 500 and a new shift of 340
            // give a difference of 300 and a remainder of 40. The page is then resized to 800 -
            // 340 = 460.
            var shiftByAmount = activeView.CalculateOffsetForOpenedKeyboard(View, keyboardFrame: keyboardFrame);

            var screenHeightDifference = (_pageHeightBeforeKeyboard ?? UIScreen.MainScreen.Bounds.Height) - View.Frame.Height;
            var numberAfterShifts = shiftByAmount - screenHeightDifference;

            // Recorded before the background check, so OnDidBecomeActive can reapply the latest
            // shift after returning to the foreground.
            _currentShift = (nfloat)shiftByAmount;

            if (_isInBackground)
                return;

            // We check if something has changed. For now, the keyboard's end frame does not change if and only if we select
            // the suggestions row that appears above the keyboard
            if (!overlapping && Math.Abs(numberAfterShifts) < 1)
                return;

            // In a scroll view, only a change that still overlaps the focused view triggers a
            // rescroll.
            var scrollView = activeView.IsParentScrollView();
            if (scrollView != null)
            {
                if (overlapping)
                    ScrollToActiveView(activeView, scrollView, keyboardFrame);
            }
            else
            {
                // ??= saves the current height on the first resize, so later changes are measured
                // from the same base and not from an already shrunk frame.
                var initialHeight = _pageHeightBeforeKeyboard ??= View.Frame.Height;
                UIApplication.SharedApplication.InvokeOnMainThread(() => View.Frame = new CGRect(View.Frame.X, View.Frame.Y, View.Frame.Width, initialHeight - shiftByAmount));
            }
        }

        private void ShiftPageUp(UIView activeView, NSNotification notification)
        {
            if (View is null)
                return;

            var keyboardFrame = UIKeyboard.FrameEndFromNotification(notification);
            var shiftByAmount = activeView.CalculateOffsetForOpenedKeyboard(View, keyboardFrame: keyboardFrame);
            // A negative offset means the focused view is not covered, so nothing is shifted or
            // saved.
            if (shiftByAmount < 0)
                return;

            var duration = UIKeyboard.AnimationDurationFromNotification(notification);
            // The keyboard's curve and duration are reused so the frame change animates in step
            // with the keyboard.
            var animationCurve = (uint)UIKeyboard.AnimationCurveFromNotification(notification);

            // The height is captured before shrinking, so ShiftPageDown and frame changes can
            // restore or recompute from it. Without it, they use the page's current height.
            _pageHeightBeforeKeyboard = View.Frame.Height;
            _currentShift = (nfloat)shiftByAmount;

            UIApplication.SharedApplication.InvokeOnMainThread(delegate
            {
                UIView.Animate(
                    duration,
                    0,
                    (UIViewAnimationOptions)animationCurve,
                    () =>
                    {
                        // The height is reduced rather than the Y position moved, so the page's
                        // content lays out in the space above the keyboard.
                        View.Frame = new CGRect(View.Frame.X, View.Frame.Y, View.Frame.Width, View.Frame.Height - _currentShift);
                        View.LayoutIfNeeded();
                    },
                    () => _pageWasShiftedUp = true
                );
            });
        }

        private void ShiftPageDown(NSNotification notification)
        {
            if (View is null)
                return;

            var duration = UIKeyboard.AnimationDurationFromNotification(notification);
            var animationCurve = (uint)UIKeyboard.AnimationCurveFromNotification(notification);
            // If no height was saved, the current height is kept, so the animation leaves the size
            // unchanged.
            var initialHeight = _pageHeightBeforeKeyboard ?? View.Frame.Height;

            _currentShift = 0;

            UIApplication.SharedApplication.InvokeOnMainThread(delegate
            {
                UIView.Animate(
                    duration,
                    0,
                    (UIViewAnimationOptions)animationCurve,
                    () =>
                    {
                        View.Frame = new CGRect(View.Frame.X, View.Frame.Y, View.Frame.Width, initialHeight);
                        View.LayoutIfNeeded();
                    },
                    () =>
                    {
                        // The saved state is cleared only after the restore animation finishes.
                        _pageHeightBeforeKeyboard = null;
                        _pageWasShiftedUp = false;
                    }
                );
            });
        }

        private void ScrollToActiveView(UIView activeView, UIScrollView scrollView, CGRect keyboardFrame)
        {
            // Only the first call captures the offset; repeated calls from frame changes keep the
            // original, so hiding returns to the pre-keyboard position.
            var contentOffset = _initialContentOffset ?? scrollView.ContentOffset;
            if (!_initialContentOffset.HasValue)
            {
                _initialContentOffset = contentOffset;
                _scrolledView = scrollView;
            }

            var safeAreaHeight = scrollView.Frame.Height;
            var keyboardHeight = keyboardFrame.Height;
            // Takes the amount by which the focused view's bottom, as GetRelativeBottomY reports
            // it, lies below the area left visible. For example, a scroll view 700 high, a
            // keyboard 300 high and a bottom at 550 give 550 - (700 - 300) = 150.
            var canvasPositionRelativeY = activeView.GetRelativeBottomY(scrollView) - (safeAreaHeight - keyboardHeight);

            // The bottom inset lets the content scroll far enough for that offset to be reached.
            scrollView.ContentInset = new UIEdgeInsets(0, 0, (nfloat)canvasPositionRelativeY, 0);
            scrollView.ScrollIndicatorInsets = new UIEdgeInsets(0, 0, (nfloat)canvasPositionRelativeY, 0);
            scrollView.SetContentOffset(new CGPoint(0, canvasPositionRelativeY), true);
        }

        private void ScrollToDefaultState(UIScrollView scrollView)
        {
            // Does nothing unless a keyboard scroll was recorded. After restoring it, both fields
            // are reset so the next keyboard captures a fresh offset.
            if (_initialContentOffset is CGPoint initialOffset)
            {
                scrollView.SetContentOffset(initialOffset, true);
                scrollView.ContentInset = scrollView.ScrollIndicatorInsets = UIEdgeInsets.Zero;
                _initialContentOffset = null;
                _scrolledView = null;
            }
        }
    }
}
