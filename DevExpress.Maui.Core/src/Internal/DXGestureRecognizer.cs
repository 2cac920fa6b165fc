/*
 * Holds tap, long-tap, double-tap, press/release, pan, swipe and pinch subscriptions for an owner
 * View and mirrors them onto a platform recognizer that a supplied function returns on demand.
 * Every setting change and every handler add or remove calls Update, which turns the presence of
 * each handler into a recognize flag unless a bool? override says otherwise. Platform code calls
 * the internal Raise methods. Each one returns early when there is no handler or the owner is
 * disabled, and otherwise fills a reused args object, invokes the handlers with the owner as
 * sender and then clears the object.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.iOS.Internal;

namespace DevExpress.Maui.Core.Internal {
    public class DXGestureRecognizer {
        readonly View owner;
        /// <summary>
        /// Called again on each Update rather than cached; when it returns null, Update does
        /// nothing, so settings reach the recognizer on the first Update after one is available.
        /// </summary>
        readonly Func<PGestureRecognizer> getPGestureRecognizer;
        EventHandler<DXTapEventArgs> tap;
        EventHandler<DXTapEventArgs> longTap;
        EventHandler<DXTapEventArgs> doubleTap;
        EventHandler<DXTapEventArgs> tapPressed;
        EventHandler<DXTapEventArgs> tapReleased;
        EventHandler<DXPanEventArgs> pan;
        EventHandler<DXSwipeEventArgs> swipe;
        EventHandler<DXPinchEventArgs> pinch;
        /// <summary>
        /// Args objects for each gesture kind, created by the properties at the end on first use
        /// and reused afterwards.
        /// </summary>
        DXTapEventArgs tapEventArgs;
        DXPanEventArgs panEventArgs;
        DXSwipeEventArgs swipeEventArgs;
        DXPinchEventArgs pinchEventArgs;
        bool androidInterceptAllTouchEvents;
        bool androidDisallowParentToInterceptTouchEvent;
        bool androidCancelDisallowInterceptTouchEvent;
        bool androidRecognizePanSwipeOnDispatchTouchEvent;
        bool androidRecognizePinchOnDispatchTouchEvent;
        bool iosPanSwipeShouldRecognizeSimultaneously;
        RecognitionModeTap tapMode;
        RecognitionModePanSwipe panSwipeMode;
        bool isEnabled = true;
        /// <summary>
        /// Null means the flag is decided by whether matching handlers are subscribed; true or
        /// false overrides that.
        /// </summary>
        bool? recognizePressedReleased;
        bool? recognizeTap;
        bool? recognizePan;
        bool? recognizeSwipe;
        public DXGestureRecognizer(View owner, Func<PGestureRecognizer> getPGestureRecognizer) {
            this.owner = owner;
            this.getPGestureRecognizer = getPGestureRecognizer;
        }
        /// <summary>
        /// Each setter passes Update as its change callback, so the new value is copied to the
        /// platform recognizer.
        /// </summary>
        public bool IsEnabled { get { return isEnabled; } set { SetPropertyHelper.Set(ref isEnabled, value, Update); } }
        public bool AndroidInterceptAllTouchEvents { get { return androidInterceptAllTouchEvents; } set { SetPropertyHelper.Set(ref androidInterceptAllTouchEvents, value, Update); } }
        public bool AndroidDisallowParentToInterceptTouchEvent { get { return androidDisallowParentToInterceptTouchEvent; } set { SetPropertyHelper.Set(ref androidDisallowParentToInterceptTouchEvent, value, Update); } }
        public bool AndroidCancelDisallowInterceptTouchEvent { get { return androidCancelDisallowInterceptTouchEvent; } set { SetPropertyHelper.Set(ref androidCancelDisallowInterceptTouchEvent, value, Update); } }
        public bool AndroidRecognizePanSwipeOnDispatchTouchEvent { get { return androidRecognizePanSwipeOnDispatchTouchEvent; } set { SetPropertyHelper.Set(ref androidRecognizePanSwipeOnDispatchTouchEvent, value, Update); } }
        public bool AndroidRecognizePinchOnDispatchTouchEvent { get { return androidRecognizePinchOnDispatchTouchEvent; } set { SetPropertyHelper.Set(ref androidRecognizePinchOnDispatchTouchEvent, value, Update); } }
        public bool iOSPanSwipeShouldRecognizeSimultaneously { get { return iosPanSwipeShouldRecognizeSimultaneously; } set { SetPropertyHelper.Set(ref iosPanSwipeShouldRecognizeSimultaneously, value, Update); } }
        public bool? RecognizePressedReleased { get { return recognizePressedReleased; } set { SetPropertyHelper.Set(ref recognizePressedReleased, value, Update); } }
        public bool? RecognizeTap { get { return recognizeTap; } set { SetPropertyHelper.Set(ref recognizeTap, value, Update); } }
        public bool? RecognizePan { get { return recognizePan; } set { SetPropertyHelper.Set(ref recognizePan, value, Update); } }
        public bool? RecognizeSwipe { get { return recognizeSwipe; } set { SetPropertyHelper.Set(ref recognizeSwipe, value, Update); } }
        public RecognitionModeTap TapMode { get { return tapMode; } set { SetPropertyHelper.Set(ref tapMode, value, Update); } }
        public RecognitionModePanSwipe PanSwipeMode { get { return panSwipeMode; } set { SetPropertyHelper.Set(ref panSwipeMode, value, Update); } }
        /// <summary>
        /// Adding or removing a handler runs Update again, so the matching recognize flag follows
        /// whether any handler is left.
        /// </summary>
        public event EventHandler<DXTapEventArgs> Tap { add { tap += value; Update(); } remove { tap -= value; Update(); } }
        public event EventHandler<DXTapEventArgs> LongTap { add { longTap += value; Update(); } remove { longTap -= value; Update(); } }
        public event EventHandler<DXTapEventArgs> DoubleTap { add { doubleTap += value; Update(); } remove { doubleTap -= value; Update(); } }
        public event EventHandler<DXTapEventArgs> TapPressed { add { tapPressed += value; Update(); } remove { tapPressed -= value; Update(); } }
        public event EventHandler<DXTapEventArgs> TapReleased { add { tapReleased += value; Update(); } remove { tapReleased -= value; Update(); } }
        public event EventHandler<DXPanEventArgs> Pan { add { pan += value; Update(); } remove { pan -= value; Update(); } }
        public event EventHandler<DXSwipeEventArgs> Swipe { add { swipe += value; Update(); } remove { swipe -= value; Update(); } }
        public event EventHandler<DXPinchEventArgs> Pinch { add { pinch += value; Update(); } remove { pinch -= value; Update(); } }
        internal void RaiseTap(Point pos) {
            RaiseTapCore(pos, tap);
        }
        internal void RaiseLongTap(Point pos) {
            RaiseTapCore(pos, longTap);
        }
        internal void RaiseDoubleTap(Point pos) {
            RaiseTapCore(pos, doubleTap);
        }
        internal void RaiseTapPressed(Point pos) {
            RaiseTapCore(pos, tapPressed);
        }
        internal void RaiseTapReleased(Point pos) {
            RaiseTapCore(pos, tapReleased);
        }
        internal void RaisePan(Point position, Point translation, GestureStatus status) {
            RaisePanCore(position, translation, status, pan);
        }
        internal void RaiseSwipe(SwipeDirection direction) {
            RaiseSwipeCore(direction, swipe);
        }
        internal void RaisePinch(double x, Point pt, GestureStatus status) {
            RaisePinchCore(x, pt, status);
        }
        internal void Update() {
            var pGesture = getPGestureRecognizer();
            if(pGesture == null)
                return;
            pGesture.IsEnabled = IsEnabled; 
            // ?? binds more loosely than ||, so this reads RecognizePressedReleased ?? (tapPressed
            // != null || tapReleased != null); with no override and only TapReleased subscribed,
            // the result is true.
            pGesture.RecognizePressedReleased = RecognizePressedReleased ?? tapPressed != null || tapReleased != null;
            pGesture.RecognizeTap = RecognizeTap ?? tap != null;
            // Long press, double tap and pinch have no override and follow the subscriptions
            // alone.
            pGesture.RecognizeLongPress = longTap != null;
            pGesture.RecognizeDoubleTap = doubleTap != null;
            pGesture.RecognizePan = RecognizePan ?? pan != null;
            pGesture.RecognizeSwipe = RecognizeSwipe ?? swipe != null;
            pGesture.RecognizePinch = pinch != null;
            pGesture.PanSwipeMode = PanSwipeMode;
            pGesture.TapMode = TapMode;
            pGesture.PanSwipeShouldRecognizeSimultaneously = iOSPanSwipeShouldRecognizeSimultaneously;
        }
        void RaiseTapCore(Point pos, EventHandler<DXTapEventArgs> h) {
            // Events are dropped while the owner View is disabled, even if the platform recognizer
            // still reports them.
            if (h == null || !owner.IsEnabled) return;
            // One instance is filled, passed to every handler and then cleared, so handlers should
            // copy the values they need rather than keep the args object.
            TapEventArgs.Set(pos);
            h(owner, TapEventArgs);
            TapEventArgs.Clear();
        }
        void RaisePanCore(Point point, Point translation, GestureStatus status, EventHandler<DXPanEventArgs> h) {
            if(h == null || !owner.IsEnabled) return;
            PanEventArgs.Set(point, translation, status);
            h(owner, PanEventArgs);
            PanEventArgs.Clear();
        }
        void RaiseSwipeCore(SwipeDirection direction, EventHandler<DXSwipeEventArgs> h) {
            if(h == null || !owner.IsEnabled) return;
            SwipeEventArgs.Set(direction);
            h(owner, SwipeEventArgs);
            SwipeEventArgs.Clear();
        }
        void RaisePinchCore(double x, Point pt, GestureStatus status) {
            // Pinch takes no handler parameter and always uses the pinch field.
            if(pinch == null || !owner.IsEnabled) return;
            // The argument order differs from RaisePinch: status comes first, then the scale value
            // and the point.
            PinchEventArgs.Set(status, x, pt);
            pinch(owner, PinchEventArgs);
            PinchEventArgs.Clear();
        }
        /// <summary>
        /// Created on the first raise and reused for every later one, so raising allocates once per
        /// gesture kind.
        /// </summary>
        DXTapEventArgs TapEventArgs { get { return tapEventArgs ?? (tapEventArgs = new DXTapEventArgs()); } }
        DXPanEventArgs PanEventArgs { get { return panEventArgs ?? (panEventArgs = new DXPanEventArgs()); } }
        DXSwipeEventArgs SwipeEventArgs { get { return swipeEventArgs ?? (swipeEventArgs = new DXSwipeEventArgs()); } }
        DXPinchEventArgs PinchEventArgs { get { return pinchEventArgs ?? (pinchEventArgs = new DXPinchEventArgs()); } }
    }
}
