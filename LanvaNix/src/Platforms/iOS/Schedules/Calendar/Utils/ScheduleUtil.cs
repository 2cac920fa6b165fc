/*
 * UIView extension helpers for touch feedback: a spring bounce, a shrink on press and release for
 * cards, impact haptics, a faint shadow and a brief fade. Each animation either records the
 * resting state or hard-codes it, then animates back to it. The card effect uses a nested gesture
 * delegate to skip touches that land on chosen inner views.
 */
using System.Collections.Generic;
using CoreGraphics;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;

/// <summary>
/// Provides utility methods for creating bouncing effects on UIView instances.
/// </summary>
public static class ScheduleUtil
{

    public static void AddFeedbackBouncingEffects(this UIView? view, bool addHaptics = true)
    {
        if (view == null)
        {
            return;
        }

        // Always bounces at Normal speed, which means 0.6 seconds starting from a scale of 0.8.
        AddBouncingEffects(view, BounceSpeed.Normal);
    }

    public static void AddBouncingEffects(this UIView view, BounceSpeed speed = BounceSpeed.Normal)
    {
        // Store the original transform and alpha
        var originalTransform = view.Transform;
        // Read before the view is shrunk, so the spring returns to the state the caller had rather
        // than to identity or full opacity.
        var originalAlpha = view.Alpha;

        // Set bounce parameters based on speed
        float duration;
        float scaleFactor;
        switch (speed)
        {
            case BounceSpeed.Fast:
                duration = 0.3f;
                scaleFactor = 0.6f;
                break;
            case BounceSpeed.Slow:
                duration = 1.0f;
                scaleFactor = 0.9f;
                break;
            case BounceSpeed.Normal:
            default:
                duration = 0.6f;
                scaleFactor = 0.8f;
                break;
        }

        // Apply bounce effect
        view.Transform = CGAffineTransform.MakeScale(scaleFactor, scaleFactor);
        view.Alpha = 0.7f;

        // The arguments are the duration, no delay, a spring damping of 0.5 and an initial spring
        // velocity of 0.5; AllowUserInteraction keeps the view tappable while it springs back.
        UIView.AnimateNotify(
            duration,
            0,
            0.5f,
            0.5f,
            UIViewAnimationOptions.AllowUserInteraction,
            () =>
            {
                view.Transform = originalTransform;
                view.Alpha = originalAlpha;
            }
        , null);
    }

    public static void AddCardFeedbackEffectWithBounce(this UIView view, params UIView[] innerViewsToExclude)
    {
        // Captured once, when the recognizer is attached; every release restores this value, even
        // if the transform was changed afterwards.
        var originalTransform = view.Transform;

        // Attach long press gesture for visual feedback
        var longPressGesture = new UILongPressGestureRecognizer(gesture =>
        {
            switch (gesture.State)
            {
                case UIGestureRecognizerState.Began:
                    UIView.Animate(0.15, () =>
                    {
                        view.Transform = CGAffineTransform.MakeScale(0.93f, 0.93f);
                    });
                    break;
                case UIGestureRecognizerState.Ended:
                case UIGestureRecognizerState.Cancelled:
                    UIView.Animate(0.15, 0, UIViewAnimationOptions.CurveEaseOut | UIViewAnimationOptions.AllowUserInteraction, () =>
                    {
                        view.Transform = originalTransform;
                    }, null);
                    break;
            }
        })
        {
            // A zero press duration makes the recognizer begin on touch-down. Not cancelling
            // touches lets taps and buttons inside the card still receive them. Each call adds
            // another recognizer.
            MinimumPressDuration = 0,
            CancelsTouchesInView = false,
            Delegate = new GestureDelegate(innerViewsToExclude)
        };
        view.AddGestureRecognizer(longPressGesture);
    }

    public static void GenerateHapticFeedback()
    {
        UIImpactFeedbackGenerator feedbackGenerator = new UIImpactFeedbackGenerator(UIImpactFeedbackStyle.Soft);
        feedbackGenerator.Prepare();
        feedbackGenerator.ImpactOccurred();
    }
    
    public static void ApplyLightShadow(this UIView view)
    {
        // Shadows are drawn outside the bounds, so clipping and masking are turned off. With zero
        // offset, radius 15 and opacity 0.01, the shadow is a faint, even halo.
        view.ClipsToBounds = false;
        view.Layer.MasksToBounds = false;
        view.Layer.ShadowColor = UIColor.Black.CGColor;
        view.Layer.ShadowOffset = new CGSize(0.0f, 0.0f);
        view.Layer.ShadowRadius = 15.0f;
        view.Layer.ShadowOpacity = 0.01f;
    }

    public static void AddFeedbackEffect(this UIView view)
    {
        UIImpactFeedbackGenerator impactFeedback = new UIImpactFeedbackGenerator(UIImpactFeedbackStyle.Light);
        impactFeedback.Prepare();
        impactFeedback.ImpactOccurred();

        // Fades to 0.6 alpha in 0.15 seconds, then the completion fades back to 1, not to the
        // view's earlier alpha.
        UIView.Animate(
            // Duration
            0.15,
            // Animation step
            () =>  { view.Alpha = 0.6f; },
            // Completion step
            () =>  { UIView.Animate(0.15f, () => {
                    view.Alpha = 1f;
                });
            });
    }

    public class GestureDelegate : UIGestureRecognizerDelegate
    {
        private IList<UIView> _innerViewsToExclude;

        public GestureDelegate(IList<UIView> innerViewsToExclude)
        {
            // A null list becomes an empty one, and ShouldBegin then always returns true.
            _innerViewsToExclude = innerViewsToExclude ?? new List<UIView>();
        }
    
        public override bool ShouldBegin(UIGestureRecognizer recognizer)
        {
            // Iterate through inner views and check if the touch is within their bounds
            foreach (var innerView in _innerViewsToExclude)
            {
                if (!innerView.Hidden)
                {
                    // LocationInView converts the touch into the inner view's coordinates, which
                    // is why it can be tested against that view's own Bounds. Hidden views are
                    // skipped so they don't block the effect.
                    var touchLocation = recognizer.LocationInView(innerView);
                    if (innerView.Bounds.Contains(touchLocation))
                    {
                        // Ignore the animation and haptic feedback as the touch is on an inner button
                        return false;
                    }
                }
            }
    
            // If the touch is not on any inner button, proceed with the effects
            return true;
        }
    

        /// <summary>
        /// Returning true lets the press effect run alongside scrolling or tap recognizers on the
        /// same touch.
        /// </summary>
        public override bool ShouldRecognizeSimultaneously(UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer)
        {
            // Allow simultaneous gesture recognition
            return true;
        }
    }

}
