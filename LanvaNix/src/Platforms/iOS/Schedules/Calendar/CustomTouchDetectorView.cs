/*
 * Turns UIKit touch callbacks into two events: TouchPressed when touches begin, and TouchReleased
 * when they end or are cancelled, so a cancel counts as a release. Each override calls the base
 * first, so normal touch handling still runs. An event fires once per callback, not once per
 * touch, and subclasses can override the On methods to intercept it.
 */
using System;
using CoreGraphics;
using Foundation;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar
{
    public class CustomTouchDetectorView : UIView
    {
        public event EventHandler TouchPressed;
        public event EventHandler TouchReleased;

        public override void TouchesBegan(NSSet touches, UIEvent evt)
        {
            base.TouchesBegan(touches, evt);
            if (touches.AnyObject is UITouch)
            {
                OnTouchPress();
            }
        }

        public override void TouchesCancelled(NSSet touches, UIEvent evt)
        {
            base.TouchesCancelled(touches, evt);
            if (touches.AnyObject is UITouch)
            {
                OnTouchRelease();
            }
        }

        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
            base.TouchesEnded(touches, evt);
            if (touches.AnyObject is UITouch)
            {
                OnTouchRelease();
            }
        }

        protected virtual void OnTouchPress()
            => TouchPressed?.Invoke(this, EventArgs.Empty);

        protected virtual void OnTouchRelease()
            => TouchReleased?.Invoke(this, EventArgs.Empty);
    }
}
