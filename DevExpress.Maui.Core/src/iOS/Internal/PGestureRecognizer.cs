/*
 * Turns raw UIKit touches and gesture recognizers on one UIView into platform-neutral callbacks in
 * MAUI Point coordinates: pressed/released, tap, double tap, long press, pan, swipe and pinch. The
 * owning view forwards its TouchesBegan, TouchesCancelled and TouchesEnded calls here. Each
 * Recognize*, IsEnabled or TapMode setter reruns UpdateRecognizers, which lazily creates nested
 * UIGestureRecognizer subclasses, attaches them to the view, and later toggles their Enabled flag.
 * The parent and the nested recognizers point at each other only through WeakReference. The nested
 * recognizers call back into the private On* methods, and the pan and pinch paths also raise
 * Released when their gesture finishes.
 */
using System;
using DevExpress.Maui.Core.Internal;
using Foundation;
using UIKit;
using Microsoft.Maui;
using CoreGraphics;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.iOS.Internal
{
    public class PGestureRecognizer
    {
        public delegate void PanDelegate(Point position, Point translation, GestureStatus status);
        public delegate void PinchDelegate(double scale, Point p, GestureStatus status);
        /// <summary>
        /// Each setter hands UpdateRecognizers to SetPropertyHelper.Set, so changing a flag can
        /// attach a recognizer to the owner view or change its Enabled state.
        /// </summary>
        public bool IsEnabled { get => isEnabled; set => SetPropertyHelper.Set(ref isEnabled, value, UpdateRecognizers); }
        public bool RecognizePressedReleased { get => recognizePressedReleased; set => SetPropertyHelper.Set(ref recognizePressedReleased, value, UpdateRecognizers); }
        public bool RecognizeTap { get => recognizeTap; set => SetPropertyHelper.Set(ref recognizeTap, value, UpdateRecognizers); }
        public bool RecognizeDoubleTap { get => recognizeDoubleTap; set => SetPropertyHelper.Set(ref recognizeDoubleTap, value, UpdateRecognizers); }
        public bool RecognizeLongPress { get => recognizeLongPress; set => SetPropertyHelper.Set(ref recognizeLongPress, value, UpdateRecognizers); }
        public bool RecognizePan { get => recognizePan; set => SetPropertyHelper.Set(ref recognizePan, value, UpdateRecognizers); }
        public bool RecognizeSwipe { get => recognizeSwipe; set => SetPropertyHelper.Set(ref recognizeSwipe, value, UpdateRecognizers); }
        public bool RecognizePinch { get => recognizePinch; set => SetPropertyHelper.Set(ref recognizePinch, value, UpdateRecognizers); }
        public RecognitionModeTap TapMode { get => tapMode; set => SetPropertyHelper.Set(ref tapMode, value, UpdateRecognizers); }
        /// <summary>
        /// DXPanSwipe reads these two properties at the moment it decides, so they take effect
        /// without rerunning UpdateRecognizers.
        /// </summary>
        public RecognitionModePanSwipe PanSwipeMode { get; set; }
        public bool PanSwipeShouldRecognizeSimultaneously { get; set; }
        public Action<Point> Pressed { get; set; }
        public Action<Point> Released { get; set; }
        public Action<Point> Tap { get; set; }
        public Action<Point> LongPress { get; set; }
        public Action<Point> DoubleTap { get; set; }
        public PanDelegate Pan { get; set; }
        public Action<SwipeDirection> Swipe { get; set; }
        public PinchDelegate Pinch { get; set; }
        readonly UIView owner;
        bool isEnabled = true;
        bool recognizePressedReleased;
        bool recognizeTap;
        bool recognizeLongPress;
        bool recognizeDoubleTap;
        bool recognizePan;
        bool recognizeSwipe;
        bool recognizePinch;
        /// <summary>
        /// True between a raised Pressed and its Released; OnTap(Point) reads it to decide whether
        /// to synthesize the pair.
        /// </summary>
        bool isPressed;
        RecognitionModeTap tapMode;
        /// <summary>
        /// A null reference means the recognizer was never created; a null Target means the
        /// instance is gone.
        /// </summary>
        WeakReference rTap, rDoubleTap, rLongPress, rPanSwipe, rPinch;
        DXTap RTap { get => (DXTap)rTap?.Target; }
        DXDoubleTap RDoubleTap { get => (DXDoubleTap)rDoubleTap?.Target; }
        DXLongPress RLongPress { get => (DXLongPress)rLongPress?.Target; }
        DXPanSwipe RPanSwipe { get => (DXPanSwipe)rPanSwipe?.Target; }
        DXPinch RPinch { get => (DXPinch)rPinch?.Target; }
        public PGestureRecognizer(UIView owner)
        {
            this.owner = owner;
        }
        /// <summary>
        /// Pressed is raised before DXTap is told, so a button-click tap that follows finds the
        /// pair already open.
        /// </summary>
        public void TouchesBegan(NSSet touches, UIEvent evt)
        {
            OnPressed(GetLocation(touches));
            RTap?.OwnerTouchesBegan(touches, evt);
        }
        public void TouchesCancelled(NSSet touches, UIEvent evt)
        {
            RTap?.OwnerTouchesCancelled(touches, evt);
            // While a pan or pinch is in Began, the cancelled touches have been claimed by that
            // recognizer, so Released is left to OnPan or OnPinch when that gesture completes or
            // is canceled.
            if (RPanSwipe?.State == UIGestureRecognizerState.Began || RPinch?.State == UIGestureRecognizerState.Began)
                return;
            OnReleased(GetLocation(touches));
        }
        public void TouchesEnded(NSSet touches, UIEvent evt)
        {
            // DXTap runs before OnReleased, so a button-click tap raised here still sees isPressed
            // true and does not synthesize a second Pressed/Released pair.
            RTap?.OwnerTouchesEnded(touches, evt);
            OnReleased(GetLocation(touches));
        }
        public void TouchesMoved(NSSet touches, UIEvent evt)
        {
        }
        /// <summary>
        /// Pan and swipe share one recognizer, which is wanted if either flag is set; OnPan and
        /// OnSwipe filter by their own flag.
        /// </summary>
        void UpdateRecognizers()
        {
            if (owner.IsDisposed())
                return;
            CheckUserInteractionEnabled();
            UpdateRecognizer(RecognizeTap, ref rTap, () => new DXTap(this));
            UpdateRecognizer(RecognizeDoubleTap, ref rDoubleTap, () => new DXDoubleTap(this));
            UpdateRecognizer(RecognizeLongPress, ref rLongPress, () => new DXLongPress(this));
            UpdateRecognizer(RecognizePan || RecognizeSwipe, ref rPanSwipe, () => new DXPanSwipe(this));
            UpdateRecognizer(RecognizePinch, ref rPinch, () => new DXPinch(this));
        }
        void CheckUserInteractionEnabled()
        {
        }
        /// <summary>
        /// Takes whichever touch AnyObject returns from the set, in the owner's coordinate space.
        /// </summary>
        Point GetLocation(NSSet touches)
        {
            var location = (touches.AnyObject as UITouch).LocationInView(owner);
            return new Point(location.X, location.Y);
        }
        /// <summary>
        /// The edges count as inside: with a frame 100 wide, X = 100 is inside and X = 100.5 is
        /// not.
        /// </summary>
        bool IsInsideView(Point l)
        {
            if (l.X < 0 || l.X > owner.Frame.Width)
                return false;
            if (l.Y < 0 || l.Y > owner.Frame.Height)
                return false;
            return true;
        }
        void OnPressed(Point pt)
        {
            if (!RecognizePressedReleased)
                return;
            isPressed = true;
            Pressed?.Invoke(pt);
        }
        void OnReleased(Point pt) {
            if (!RecognizePressedReleased)
                return;
            isPressed = false;
            Released?.Invoke(pt);
        }
        void OnTap(UITapGestureRecognizer x)
        {
            OnTap(x.ToMauiPosition(owner));
        }
        /// <summary>
        /// With RecognizePressedReleased on and no open press, as for a tap that UIKit reports on
        /// its own, Pressed and Released are raised just before Tap, so subscribers always see the
        /// full sequence.
        /// </summary>
        void OnTap(Point p)
        {
            if (!isPressed) {
                OnPressed(p);
                OnReleased(p);
            }
            Tap?.Invoke(p);
        }
        void OnDoubleTap(UITapGestureRecognizer x) {
            DoubleTap?.Invoke(x.ToMauiPosition(owner));
        }
        void OnLongPress(UILongPressGestureRecognizer x) {
            LongPress?.Invoke(x.ToMauiPosition(owner));
        }
        /// <summary>
        /// Needed because the shared pan/swipe recognizer exists whenever pan alone is requested.
        /// </summary>
        void OnSwipe(SwipeDirection direction)
        {
            if (!RecognizeSwipe)
                return;
            Swipe?.Invoke(direction);
        }
        /// <summary>
        /// Released is raised at the end even when only swipe is recognized, closing the press
        /// whose Release TouchesCancelled skipped.
        /// </summary>
        void OnPan(Point p, Point translation, GestureStatus status)
        {
            if (RecognizePan)
                Pan?.Invoke(p, translation, status);
            if (status == GestureStatus.Canceled || status == GestureStatus.Completed)
                OnReleased(p);
        }
        void OnPinch(double scale, Point p, GestureStatus status)
        {
            Pinch?.Invoke(scale, p, status);
            if (status == GestureStatus.Canceled || status == GestureStatus.Completed)
                OnReleased(p);
        }
        /// <summary>
        /// The isEnabled parameter shadows the field; the IsEnabled property acts as a master
        /// switch. When it is off, an existing recognizer is disabled and none is created. When it
        /// is on and the flag is set with no reference yet, a new recognizer is created and
        /// attached, with its Enabled left at its default. Once created, a recognizer is never
        /// removed from the view, only toggled. A false flag with nothing created does nothing.
        /// </summary>
        void UpdateRecognizer(bool isEnabled, ref WeakReference recognizerRef, Func<UIGestureRecognizer> create)
        {
            if (!IsEnabled)
            {
                var r = (UIGestureRecognizer)recognizerRef?.Target;
                if (r != null)
                    r.Enabled = false;
                return;
            }
            if (isEnabled && recognizerRef == null)
            {
                var r = create();
                recognizerRef = new WeakReference(r);
                owner.AddGestureRecognizer(r);
                return;
            }
            var recognizer = (UIGestureRecognizer)recognizerRef?.Target;
            if (recognizer != null)
                recognizer.Enabled = isEnabled;
        }
        /// <summary>
        /// Tap can come two ways: UIKit's tap action, or, in ButtonClickBehavior mode, the owner's
        /// forwarded touches, where the tap fires on release inside the view.
        /// </summary>
        sealed class DXTap : UITapGestureRecognizer
        {
            readonly WeakReference owner;
            PGestureRecognizer Owner { get => (PGestureRecognizer)owner.Target; }
            bool isPressed;
            RecognitionModeTap TapMode { get => Owner.TapMode; }
            /// <summary>
            /// Rechecked on every forwarded touch, so switching mode or disabling takes effect on
            /// the next touch.
            /// </summary>
            bool IsButtonClickBehaviorEnabled { get => Owner.IsEnabled && Owner.RecognizeTap && TapMode == RecognitionModeTap.ButtonClickBehavior; }
            public DXTap(PGestureRecognizer owner)
            {
                this.owner = new WeakReference(owner);
                NumberOfTouchesRequired = 1;
                AddTarget(OnTap);
            }
            public void OwnerTouchesBegan(NSSet touches, UIEvent evt)
            {
                if (!IsButtonClickBehaviorEnabled)
                    return;
                isPressed = true;
            }
            public void OwnerTouchesCancelled(NSSet touches, UIEvent evt)
            {
                if (!IsButtonClickBehaviorEnabled)
                    return;
                isPressed = false;
            }
            /// <summary>
            /// A tap fires only if the touch began while the mode was active and ended inside the
            /// bounds. With a 100×50 frame, release at (120, 10) gives no tap. The flag is cleared
            /// either way.
            /// </summary>
            public void OwnerTouchesEnded(NSSet touches, UIEvent evt)
            {
                if (!IsButtonClickBehaviorEnabled)
                    return;
                if (isPressed)
                {
                    var l = Owner.GetLocation(touches);
                    if (Owner.IsInsideView(l))
                        Owner.OnTap(l);
                }
                isPressed = false;
            }
            void OnTap()
            {
                Owner.OnTap(this);
            }
        }
        sealed class DXDoubleTap : UITapGestureRecognizer
        {
            readonly WeakReference owner;
            PGestureRecognizer Owner { get => (PGestureRecognizer)owner.Target; }
            public DXDoubleTap(PGestureRecognizer owner)
            {
                this.owner = new WeakReference(owner);
                NumberOfTouchesRequired = 1;
                NumberOfTapsRequired = 2;
                AddTarget(OnDoubleTap);
            }
            void OnDoubleTap()
            {
                Owner.OnDoubleTap(this);
            }
        }
        sealed class DXLongPress : UILongPressGestureRecognizer
        {
            readonly WeakReference owner;
            PGestureRecognizer Owner { get => (PGestureRecognizer)owner.Target; }
            public DXLongPress(PGestureRecognizer owner)
            {
                this.owner = new WeakReference(owner);
                NumberOfTouchesRequired = 1;
                // Leaving touches uncancelled keeps the owner's TouchesEnded firing, so Released
                // still pairs with Pressed after a long press.
                CancelsTouchesInView = false;
                AddTarget(OnLongPress);
            }
            void OnLongPress()
            {
                // Only the Began callback is reported, so a long hold raises LongPress once.
                if (State == UIGestureRecognizerState.Began) {
                    Owner.OnLongPress(this);
                }
            }
        }
        sealed class DXPanSwipe : UIPanGestureRecognizer
        {
            readonly WeakReference owner;
            PGestureRecognizer Owner { get => (PGestureRecognizer)owner.Target; }
            RecognitionModePanSwipe RecognitionMode { get => Owner.PanSwipeMode; }
            Point startPan;
            long startPanTime;
            /// <summary>
            /// VelocityInView gives points per second; the timeout is in milliseconds.
            /// </summary>
            const double SWIPE_THRESHOLD_VELOCITY = 1000;
            const int SWIPE_DETECT_TIMEOUT = 250;
            public DXPanSwipe(PGestureRecognizer owner)
            {
                this.owner = new WeakReference(owner);
                MaximumNumberOfTouches = 1;
                ShouldRecognizeSimultaneously = (recognizer, gestureRecognizer) => Owner.PanSwipeShouldRecognizeSimultaneously;
                AddTarget(OnPan);
                ShouldBegin = ShouldBeginPan;
            }
            /// <summary>
            /// Refuses to start when the initial motion is on the wrong axis. Velocity (300, 500)
            /// in Horizontal mode is refused. Equal speeds pass in either mode.
            /// </summary>
            bool ShouldBeginPan(UIGestureRecognizer x)
            {
                var view = View;
                var velocity = VelocityInView(view);
                var horizontal = Math.Abs((float)velocity.X);
                var vertical = Math.Abs((float)velocity.Y);
                if (vertical > horizontal && RecognitionMode == RecognitionModePanSwipe.Horizontal)
                    return false;
                if (vertical < horizontal && RecognitionMode == RecognitionModePanSwipe.Vertical)
                    return false;
                return true;
            }
            void OnPan()
            {
                var view = View;
                var translation = TranslationInView(view).ToMaui(view);
                var location = LocationInView(view).ToMaui(view);
                switch (State)
                {
                    case UIGestureRecognizerState.Began:
                        // Translations are reported relative to the value at Began, so Started
                        // carries zero and Running carries the offset since then.
                        startPan = translation;
                        startPanTime = DateTime.Now.Ticks;
                        Owner.OnPan(location, Point.Zero, GestureStatus.Started);
                        break;
                    case UIGestureRecognizerState.Changed:
                        Owner.OnPan(location, new Point(translation.X - startPan.X, translation.Y - startPan.Y), GestureStatus.Running);
                        break;
                    case UIGestureRecognizerState.Ended:
                    case UIGestureRecognizerState.Cancelled:
                        var cX = translation.X - startPan.X;
                        var cY = translation.Y - startPan.Y;
                        // A swipe needs the gesture to end within 250 ms of Began, with either
                        // velocity component above 1000. The direction follows the larger total
                        // offset: cX = -80, cY = 30 gives Left. A tie goes vertical: cX = cY = 40
                        // gives Down.
                        var timePassed = TimeSpan.FromTicks(DateTime.Now.Ticks - startPanTime).TotalMilliseconds;
                        if (timePassed <= SWIPE_DETECT_TIMEOUT)
                        {
                            var velocity = VelocityInView(view);
                            if (Math.Abs(velocity.X) > SWIPE_THRESHOLD_VELOCITY || Math.Abs(velocity.Y) > SWIPE_THRESHOLD_VELOCITY)
                            {
                                var swipeDirection = Math.Abs(cX) > Math.Abs(cY) ? (cX > 0 ? SwipeDirection.Right : SwipeDirection.Left) : (cY > 0 ? SwipeDirection.Down : SwipeDirection.Up);
                                // Swipe is raised before the final pan status, so Released comes
                                // after Swipe.
                                Owner.OnSwipe(swipeDirection);
                            }
                        }
                        // The final status carries zero translation, so the last Running value is
                        // the one to keep.
                        Owner.OnPan(location, Point.Zero, State == UIGestureRecognizerState.Cancelled ? GestureStatus.Canceled : GestureStatus.Completed);
                        break;
                }
            }
        }
        sealed class DXPinch : UIPinchGestureRecognizer
        {
            readonly WeakReference owner;
            PGestureRecognizer Owner { get => (PGestureRecognizer)owner.Target; }
            bool isPinching;
            public DXPinch(PGestureRecognizer owner)
            {
                this.owner = new WeakReference(owner);
                AddTarget(OnPinch);
            }
            void OnPinch()
            {
                // A null view gives window coordinates, unlike the other recognizers, which report
                // positions in the owner view.
                var pinchPoint = LocationInView(null);
                switch (State) {
                    case UIGestureRecognizerState.Began:
                        // Started is not reported when fewer than two touches are down, and
                        // isPinching stays false.
                        if (NumberOfTouches < 2)
                            return;
                        isPinching = true;
                        Owner.OnPinch(Scale, pinchPoint.ToPoint(), GestureStatus.Started);
                        break;
                    case UIGestureRecognizerState.Changed:
                        // When a finger lifts mid-pinch, the gesture is forced to Ended and
                        // reported Completed. Clearing isPinching makes a later Ended callback
                        // report nothing.
                        if(NumberOfTouches < 2 && isPinching) {
                            State = UIGestureRecognizerState.Ended;
                            Owner.OnPinch(Scale, pinchPoint.ToPoint(), GestureStatus.Completed);
                            isPinching = false;
                            return;
                        } else {
                            Owner.OnPinch(Scale, pinchPoint.ToPoint(), GestureStatus.Running);
                            isPinching = true;
                        }
                        break;
                    case UIGestureRecognizerState.Cancelled:
                    case UIGestureRecognizerState.Failed:
                        // A cancel or failure is reported only if a pinch had been reported as in
                        // progress.
                        if (!isPinching)
                            break;
                        Owner.OnPinch(Scale, pinchPoint.ToPoint(), GestureStatus.Canceled);
                        isPinching = false;
                        break;
                    case UIGestureRecognizerState.Ended:
                        if (isPinching) {
                            Owner.OnPinch(Scale, pinchPoint.ToPoint(), GestureStatus.Completed);
                            isPinching = false;
                        }
                        break;
                }
                // Scale resets to 1 after each callback, so each reported scale is relative to the
                // previous one: 1.1 then 1.05 means about 1.155 overall. The early returns above
                // skip this reset.
                Scale = 1; 
            }
        }
    }
}
