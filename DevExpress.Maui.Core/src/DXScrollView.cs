/*
 * A scrollable container view that hosts a single View as its Content and leaves platform
 * scrolling to its handler, which the static constructor registers. Its bindable properties are
 * created through one registrar, and their change callbacks either invalidate layout or pass
 * settings on to the gesture recognizer or the handler. MainMeasure and MainArrange size and place
 * the content for the scroll axes chosen by Orientation. Scroll offsets come in through SetScrollX
 * and SetScrollY; each change raises Scrolled, and the view's own Scrolled handler forwards the
 * offsets to content that implements IDXScrollInfo. ContentSize follows the content's SizeChanged
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.Maui;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Core {
    [Microsoft.Maui.Controls.ContentPropertyAttribute("Content")]
    public class DXScrollView : View, IDXScrollView, IDXViewController {
        /// <summary>
        /// Shared registrar for every bindable property below; each change callback receives the
        /// typed owner, the old value and the new value.
        /// </summary>
        static readonly BPRegistrar<DXScrollView> builder = new BPRegistrar<DXScrollView>();
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty AndroidInterceptAllTouchEventsProperty = builder.Create(nameof(AndroidInterceptAllTouchEvents), false, (o, ov, nv) => o.DXGestureRecognizer.AndroidInterceptAllTouchEvents = nv);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty AndroidDisallowParentToInterceptTouchEventProperty = builder.Create(nameof(AndroidDisallowParentToInterceptTouchEvent), false, (o, ov, nv) => o.DXGestureRecognizer.AndroidDisallowParentToInterceptTouchEvent = nv);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty AndroidCancelDisallowInterceptTouchEventProperty = builder.Create(nameof(AndroidCancelDisallowInterceptTouchEvent), false, (o, ov, nv) => o.DXGestureRecognizer.AndroidCancelDisallowInterceptTouchEvent = nv);
        /// <summary>
        /// Changing the orientation invalidates measure, because MainMeasure picks the content's
        /// available size on each axis from it.
        /// </summary>
        public static readonly BindableProperty OrientationProperty = builder.Create(nameof(Orientation), ScrollOrientation.Vertical, (o, ov, nv) => o.InvalidateMeasure());
        public static readonly BindableProperty IsScrollBarVisibleProperty = builder.Create(nameof(IsScrollBarVisible), false);
        public static readonly BindableProperty AllowBounceEffectProperty = builder.Create(nameof(AllowBounceEffect), true);
        public static readonly BindableProperty ContentProperty = builder.Create<View>(nameof(Content), null, (o, ov, nv) => o.OnContentChanged(ov, nv));
        /// <summary>
        /// Read-only key: only this class can set ScrollX, and each change through the key raises
        /// Scrolled.
        /// </summary>
        internal static readonly BindablePropertyKey ScrollXPropertyKey = builder.CreateReadOnly(nameof(ScrollX), 0d, (o, ov, nv) => o.RaiseOnScrolled());
        public static readonly BindableProperty ScrollXProperty = ScrollXPropertyKey.BindableProperty;
        internal static readonly BindablePropertyKey ScrollYPropertyKey = builder.CreateReadOnly(nameof(ScrollY), 0d, (o, ov, nv) => o.RaiseOnScrolled());
        public static readonly BindableProperty ScrollYProperty = ScrollYPropertyKey.BindableProperty;
        internal static readonly BindablePropertyKey ContentSizePropertyKey = builder.CreateReadOnly(nameof(ContentSize), new Size());
        public static readonly BindableProperty ContentSizeProperty = ContentSizePropertyKey.BindableProperty;
        /// <summary>
        /// When true, content smaller than the viewport along a scroll axis is measured again at
        /// the viewport size, and MainMeasure's cached result is not reused.
        /// </summary>
        internal static readonly BindableProperty StretchContentProperty = builder.Create(nameof(StretchContent), true, (o, ov, nv) => o.InvalidateMeasure());
        /// <summary>
        /// Passed to the handler if one is attached; with no handler the change has no effect here.
        /// </summary>
        internal static readonly BindableProperty AllowContentScrollingProperty = builder.Create(nameof(AllowContentScrolling), true, (o, ov, nv) => o.Handler?.UpdateAllowContentScrolling());
        internal static void Init() {
        }
        /// <summary>
        /// Registers DXScrollViewHandler as the handler for this type, once per type.
        /// </summary>
        static DXScrollView() {
            DevExpressHandlers.TryAddHandler<DXScrollView, DXScrollViewHandler>();
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AndroidInterceptAllTouchEvents {
            get { return (bool)GetValue(AndroidInterceptAllTouchEventsProperty); }
            set { SetValue(AndroidInterceptAllTouchEventsProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AndroidDisallowParentToInterceptTouchEvent {
            get { return (bool)GetValue(AndroidDisallowParentToInterceptTouchEventProperty); }
            set { SetValue(AndroidDisallowParentToInterceptTouchEventProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AndroidCancelDisallowInterceptTouchEvent {
            get { return (bool)GetValue(AndroidCancelDisallowInterceptTouchEventProperty); }
            set { SetValue(AndroidCancelDisallowInterceptTouchEventProperty, value); }
        }
        public ScrollOrientation Orientation {
            get { return (ScrollOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        public bool IsScrollBarVisible {
            get { return (bool)GetValue(IsScrollBarVisibleProperty); }
            set { SetValue(IsScrollBarVisibleProperty, value); }
        }
        public bool AllowBounceEffect {
            get { return (bool)GetValue(AllowBounceEffectProperty); }
            set { SetValue(AllowBounceEffectProperty, value); }
        }
        public View Content {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        public double ScrollX {
            get { return (double)GetValue(ScrollXProperty); }
            private set { SetValue(ScrollXPropertyKey, value); }
        }
        public double ScrollY {
            get { return (double)GetValue(ScrollYProperty); }
            private set { SetValue(ScrollYPropertyKey, value); }
        }
        public Size ContentSize {
            get { return (Size)GetValue(ContentSizeProperty); }
            private set { SetValue(ContentSizePropertyKey, value); }
        }
        internal bool StretchContent {
            get { return (bool)GetValue(StretchContentProperty); }
            set { SetValue(StretchContentProperty, value); }
        }
        internal bool AllowContentScrolling {
            get { return (bool)GetValue(AllowContentScrollingProperty); }
            set { SetValue(AllowContentScrollingProperty, value); }
        }
        protected internal DXObservableCollection<Element> LogicalChildrenCore {
            get { return ChildrenConnector.LogicalChildren; }
        }
        protected internal DXObservableCollection<VisualElement> VisualChildrenCore {
            get { return ChildrenConnector.VisualChildren; }
        }
        readonly DXChildrenConnector ChildrenConnector;
        protected internal DXGestureRecognizer DXGestureRecognizer { get; }
        /// <summary>
        /// Hides the base Handler with a typed cast, so reading it throws if the base handler is of
        /// another type.
        /// </summary>
        protected new DXScrollViewHandler Handler { get => (DXScrollViewHandler)base.Handler; set => base.Handler = value; }
        /// <summary>
        /// Holds the last available size given to MainMeasure and is exposed through IDXScrollView.
        /// </summary>
        private double ViewportWidth { get; set; }
        private double ViewportHeight { get; set; }
        double IDXScrollView.ViewportWidth => ViewportWidth;
        double IDXScrollView.ViewportHeight => ViewportHeight;
        public event EventHandler<ScrolledEventArgs> Scrolled;
        /// <summary>
        /// Pinch, Pan and Swipe store their subscriptions on the gesture recognizer, which raises
        /// them.
        /// </summary>
        internal event EventHandler<DXPinchEventArgs> Pinch {
            add {
                DXGestureRecognizer.Pinch += value;
            }
            remove {
                DXGestureRecognizer.Pinch -= value;
            }
        }
        internal event EventHandler<DXPanEventArgs> Pan {
            add {
                DXGestureRecognizer.Pan += value;
            }
            remove {
                DXGestureRecognizer.Pan -= value;
            }
        }
        internal event EventHandler<DXSwipeEventArgs> Swipe {
            add {
                DXGestureRecognizer.Swipe += value;
            }
            remove {
                DXGestureRecognizer.Swipe -= value;
            }
        }
        /// <summary>
        /// When set, OnScrolled floors the offsets before passing them to the content.
        /// </summary>
        internal bool TestAllowRoundScrollPosition { get; set; }
        public DXScrollView() {
            // The view listens to its own Scrolled event so that IDXScrollInfo content follows
            // every offset change.
            this.Scrolled += this.OnScrolled;
            this.ChildrenConnector = new DXChildrenConnector(this, OnChildAddedCore, OnChildRemovedCore, false);
            // The platform gesture recognizer is read through a getter because the handler and its
            // platform view may not exist yet.
            this.DXGestureRecognizer = new DXGestureRecognizer(this, () => Handler?.PScrollView?.GestureRecognizer);
        }
        /// <summary>
        /// Sends the request as a named command to the handler; with no handler nothing happens,
        /// and the offsets are not clamped here.
        /// </summary>
        public void ScrollTo(double x, double y, bool animated = false) {
            (Handler as Microsoft.Maui.Handlers.ElementHandler)?.Invoke(nameof(ScrollTo), new ScrollToRequest(x, y, animated));
        }
        public void ScrollBy(double dx, double dy, bool animated = false) {
            // Relative to the current offsets: with ScrollY 100 and dy 50, the target Y is 150.
            ScrollTo(ScrollX + dx, ScrollY + dy, animated);
        }
        /// <summary>
        /// True only if the new offset stays within 0 to ContentSize.Height minus Height. Content
        /// 1000 high in a 400 high view at ScrollY 550: a distance of 100 gives 650, which is above
        /// 600, so false. Content shorter than the view makes the maximum negative, so every
        /// distance gives false.
        /// </summary>
        internal bool CanScrollVertically(double distance) {
            double maxY = ContentSize.Height - Height;
            double newScrollY = ScrollY + distance;
            return newScrollY >= 0 && newScrollY <= maxY;
        }
        internal bool CanScrollHorizontally(double distance) {
            double maxX = ContentSize.Width - Width;
            double newScrollX = ScrollX + distance;
            return newScrollX >= 0 && newScrollX <= maxX;
        }
        /// <summary>
        /// Available sizes last passed to the content; MainMeasure uses them to skip a repeated
        /// measure.
        /// </summary>
        double lastContentAvW = 0;
        double lastContentAvH = 0;
        /// <summary>
        /// Measures the content and returns the content's size, not the viewport's; returns
        /// Size.Zero when there is no content.
        /// </summary>
        internal Size MainMeasure(double avW, double avH, bool isFirstMeasureStage) {
            ViewportWidth = avW;
            ViewportHeight = avH;
            var ret = new Size();
            IView content = Content;
            if (content != null) {
                double c_avW, c_avH;
                // A scrollable axis gets infinite space so the content can take its natural
                // length; a fixed axis gets the viewport size.
                switch (Orientation) {
                    case ScrollOrientation.Both:
                        c_avW = double.PositiveInfinity;
                        c_avH = double.PositiveInfinity;
                        break;
                    case ScrollOrientation.Horizontal:
                        c_avW = double.PositiveInfinity;
                        c_avH = avH;
                        break;
                    case ScrollOrientation.Vertical:
                        c_avW = avW;
                        c_avH = double.PositiveInfinity;
                        break;
                    case ScrollOrientation.Neither:
                        c_avW = avW;
                        c_avH = avH;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(Orientation));
                }
                // Outside the first stage, without StretchContent, and with the same constraints
                // as last time, the earlier DesiredSize is returned without measuring.
                if (!isFirstMeasureStage && !StretchContent && lastContentAvW == c_avW && lastContentAvH == c_avH)
                    return content.DesiredSize;
                lastContentAvW = c_avW;
                lastContentAvH = c_avH;
                ret = content.Measure(c_avW, c_avH);
                bool needMeasureAgain = false;
                // If the content was free on an axis whose viewport is finite and came out
                // smaller, that axis is narrowed to the viewport. Vertical with avH 800 and a
                // content height of 500 sets c_avH to 800.
                if (!double.IsPositiveInfinity(avW) && double.IsPositiveInfinity(c_avW)) {
                    if (ret.Width < avW) {
                        needMeasureAgain = true;
                        c_avW = avW;
                    }
                }
                if (!double.IsPositiveInfinity(avH) && double.IsPositiveInfinity(c_avH)) {
                    if (ret.Height < avH) {
                        needMeasureAgain = true;
                        c_avH = avH;
                    }
                }
                // The second measure happens only with StretchContent, so that the content can
                // fill the viewport; otherwise the first result stands.
                if (needMeasureAgain && StretchContent)
                    ret = content.Measure(c_avW, c_avH);
            }
            return ret;
        }
        /// <summary>
        /// Arranges the content in the given bounds and reports those bounds as the size used.
        /// </summary>
        internal Size MainArrange(Rect bounds) {
            ((IView)Content)?.Arrange(bounds);
            return bounds.Size;
        }
        internal Size DesiredContentSize {
            get {
                if (Content != null)
                    return Content.DesiredSize;
                return Size.Zero;
            }
        }
        /// <summary>
        /// Internal setters for the read-only offsets; each change raises Scrolled.
        /// </summary>
        internal void SetScrollX(double x) => ScrollX = x;
        internal void SetScrollY(double y) => ScrollY = y;
        /// <summary>
        /// Only visual children affect layout, so logical-only children do not invalidate measure.
        /// </summary>
        protected virtual void OnChildAddedCore(Element child, int index, bool isVisibleChild) {
            if (!isVisibleChild) return;
            this.InvalidateMeasure();
        }
        protected virtual void OnChildRemovedCore(Element child, int index, bool isVisibleChild) {
            if (!isVisibleChild) return;
            this.InvalidateMeasure();
        }
        /// <summary>
        /// Layout options and margin change how the parent sizes this view, so measure is
        /// invalidated.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "VerticalOptions" || propertyName == "HorizontalOptions" || propertyName == "Margin") {
                this.InvalidateMeasure();
            }
        }
        /// <summary>
        /// Also invalidates the content, so that its next measure is not taken from a cached
        /// result.
        /// </summary>
        protected override void InvalidateMeasureOverride() {
            base.InvalidateMeasureOverride();
            ((IView)Content)?.InvalidateMeasure();
        }
        /// <summary>
        /// Moves the SizeChanged subscription and the visual-child entry from the old content to
        /// the new one. ContentSize is reset only when the content becomes null; otherwise it
        /// updates on the next SizeChanged. Content that implements IDXScrollInfo receives a
        /// reference to this view.
        /// </summary>
        void OnContentChanged(View oldContent, View newContent) {
            if (oldContent != null) {
                oldContent.SizeChanged -= OnContentSizeChanged;
                VisualChildrenCore.Remove(oldContent);
            }
            if (newContent != null) {
                newContent.SizeChanged += OnContentSizeChanged;
                VisualChildrenCore.Add(newContent);
            }
            else {
                ContentSize = Size.Zero;
            }
            (Content as IDXScrollInfo)?.SetScrollView(this);
        }
        /// <summary>
        /// ContentSize is the sender's frame plus its margin: a 300 by 1200 frame with a margin of
        /// 10 on every side gives 320 by 1220.
        /// </summary>
        void OnContentSizeChanged(object sender, EventArgs e) {
            IView view = sender as IView;
            if (Content != null) {
                Thickness margin = view.Margin;
                Size frameSize = view.Frame.Size;
                ContentSize = new Size(frameSize.Width + margin.HorizontalThickness, frameSize.Height + margin.VerticalThickness);
            }
            else {
                ContentSize = Size.Zero;
            }
        }
        /// <summary>
        /// Passes the event's offsets to IDXScrollInfo content; with flooring on, 12.7 becomes 12.
        /// </summary>
        void OnScrolled(object sender, ScrolledEventArgs e) {
            if (Content is IDXScrollInfo scrollInfo) {
                if (TestAllowRoundScrollPosition)
                    scrollInfo.ScrollTo(Math.Floor(e.ScrollX), Math.Floor(e.ScrollY));
                else
                    scrollInfo.ScrollTo(e.ScrollX, e.ScrollY);
            }
        }
        /// <summary>
        /// Both offsets are sent each time, even when only one of them changed.
        /// </summary>
        void RaiseOnScrolled() {
            if (Scrolled != null)
                Scrolled(this, new ScrolledEventArgs(ScrollX, ScrollY));
        }
        /// <summary>
        /// The accessors discard subscriptions, so handlers added through this event are never
        /// called.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { }
            remove { }
        }
        /// <summary>
        /// The interface version always scrolls without animation.
        /// </summary>
        void IDXScrollView.ScrollTo(double x, double y) {
            ScrollTo(x, y, false);
        }
        /// <summary>
        /// Payload of the ScrollTo command sent to the handler: the target offsets and whether to
        /// animate.
        /// </summary>
        internal record ScrollToRequest(double HorizontalOffset, double VerticalOffset, bool Animated);
    }
}
