/*
 * Virtualizing panel that leaves item placement to DXVirtualItemPanelLayout, which creates views
 * with ItemGetter, ViewFactory and ViewBinding and adds them to Children via the constructor
 * callback. Changing any configuration property forwards it to the layout and invalidates measure.
 * Offset is the scroll position: it is clamped to non-negative values, and each change triggers a
 * remeasure. Measure and arrange push Offset to an attached IDXScrollView, while the scroll view
 * reports user scrolling back through IDXScrollInfo. LayoutAnchor pairs an item index with an
 * offset.
 */
using System.Collections.ObjectModel;

namespace DevExpress.Maui.Core.Internal {
    public partial class DXVirtualItemPanel : DXViewBase, IDXScrollInfo {
        readonly DXVirtualItemPanelLayout layout;
        public ObservableCollection<VisualElement> Children => VisualChildrenCore;
        public bool IsVertical {
            get => layout.IsVertical;
            set {
                layout.IsVertical = value;
                InvalidateMeasure(false);
            }
        }
        public int ItemsCount {
            get => layout.ItemsCount;
            set {
                layout.ItemsCount = value;
                InvalidateMeasure(false);
            }
        }
        public Func<int, ValueTuple<object, int>> ItemGetter {
            get => layout.ItemGetter;
            set {
                layout.ItemGetter = value;
                InvalidateMeasure(false);
            }
        }
        public Func<ValueTuple<object, int>, View> ViewFactory {
            get => layout.ViewFactory;
            set {
                layout.ViewFactory = value;
                // Views made by the previous factory are discarded; Clear also resets the offset
                // and scrolls to the origin.
                Clear();
                InvalidateMeasure(false);
            }
        }
        public Action<View, object> ViewBinding {
            get => layout.ViewBinding;
            set {
                layout.ViewBinding = value;
                InvalidateMeasure(false);
            }
        }
        internal VisibleElementCollection VisibleElements => layout.VisibleElements;
        Point Offset {
            get => layout.Offset;
            set {
                // Negative coordinates are clamped, e.g. (-5, 30) becomes (0, 30); the equality
                // check skips a remeasure when nothing changes.
                var o = new Point(Math.Max(0, value.X), Math.Max(0, value.Y));
                if(Offset == o)
                    return;
                layout.Offset = o;
                InvalidateMeasure(false);
            }
        }
        double ExtentWidth {
            get; set;
        }
        double ExtentHeight {
            get; set;
        }
        /// <summary>
        /// Stays -1 until the first measure.
        /// </summary>
        internal double ViewportWidth {
            get; private set;
        } = -1;
        internal double ViewportHeight {
            get; private set;
        } = -1;
        IDXScrollView ScrollView {
            get; set;
        }
        public DXVirtualItemPanel() {
            layout = new DXVirtualItemPanelLayout(x => Children.Add(x.View));
        }
        internal void ScrollTo(int index) {
            // Start aligns the item at the viewport's leading edge; MakeVisible below asks only
            // for enough scrolling to bring it into view.
            layout.ScrollTo(index, out var o, DXScrollToPosition.Start);
            Offset = o;
        }
        internal void ScrollIntoView(int index, double dx, double dy) {
        }
        internal void MakeVisible(int index) {
            layout.ScrollTo(index, out var o, DXScrollToPosition.MakeVisible);
            Offset = o;
        }
        internal void ScrollTo(double x, double y) {
            // Skips the call when no scroll view is attached or it is already at (x, y).
            if(ScrollView == null || (ScrollView.ScrollX == x && ScrollView.ScrollY == y))
                return;
            ScrollView.ScrollTo(x, y);
        }
        internal void Zoom(double scale, Point focusPointInViewport) {
            layout.Zoom(scale, focusPointInViewport, out var o);
            // An unchanged offset would not trigger the setter's remeasure, yet the scale changed,
            // so measure is invalidated explicitly.
            if(Offset == o) {
                InvalidateMeasure(false);
            } else {
                Offset = o;
            }
        }
        /// <summary>
        /// Zooms about the viewport centre; before the first measure the viewport is -1 by -1, so
        /// the focus is (-0.5, -0.5).
        /// </summary>
        internal void Zoom(double scale) => Zoom(scale, new Point(ViewportWidth / 2, ViewportHeight / 2));
        internal void Clear() {
            Children.Clear();
            layout.Clear(true);
            Offset = Point.Zero;
            ScrollTo(0, 0);
        }
        protected override Size MeasureCore(Size s) {
            ViewportWidth = s.Width;
            ViewportHeight = s.Height;
            // With no items or no getter/factory, the extent spans the viewport only across the
            // scroll axis: vertical gives (viewport width, 0), horizontal (0, viewport height).
            if(ItemGetter == null || ItemsCount == 0 || ViewFactory == null) {
                ExtentWidth = IsVertical ? ViewportWidth : 0;
                ExtentHeight = IsVertical ? 0 : ViewportHeight;
                Offset = Point.Zero;
                return Size.Zero;
            }
            // An attached scroll view's viewport replaces the measure constraint.
            if(ScrollView != null) {
                ViewportWidth = ScrollView.ViewportWidth;
                ViewportHeight = ScrollView.ViewportHeight;
            }
            // Infinite constraints fall back to the screen size so the layout has a finite area to
            // fill.
            ViewportWidth = double.IsInfinity(ViewportWidth) ? DisplayHelper.CurrentScreenWidth : ViewportWidth;
            ViewportHeight = double.IsInfinity(ViewportHeight) ? DisplayHelper.CurrentScreenHeight : ViewportHeight;
            var size = layout.Measure(ViewportWidth, ViewportHeight);
            ExtentWidth = size.Width;
            ExtentHeight = size.Height;
            // The layout pass may have changed Offset, so the scroll view is synced to it.
            ScrollTo(Offset.X, Offset.Y);
            return size;
        }
        protected override void ArrangeCore(Rect bounds) {
            layout.ArrangeChildren(bounds.Size);
            CorrectOffsetIfNeeded();
            ScrollTo(Offset.X, Offset.Y);
        }
        void OnOrientationChanged() {
            layout.Clear(false);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Scroll positions from the scroll view pass through the Offset setter, so they are
        /// clamped and trigger a remeasure only on change.
        /// </summary>
        void IDXScrollInfo.ScrollTo(double x, double y) {
            Offset = new Point(x, y);
        }
        void IDXScrollInfo.ScrollTo(int index) {
            ScrollTo(index);
        }
        void IDXScrollInfo.MakeVisible(int index) {
            MakeVisible(index);
        }
        void IDXScrollInfo.SetScrollView(IDXScrollView scrollView) {
            ScrollView = scrollView;
        }
        double IDXScrollInfo.ViewportWidth => ViewportWidth;
        double IDXScrollInfo.ViewportHeight => ViewportHeight;
        double IDXScrollInfo.OffsetX => Offset.X;
        double IDXScrollInfo.OffsetY => Offset.Y;
        double IDXScrollInfo.ExtentWidth => ExtentWidth;
        double IDXScrollInfo.ExtentHeight => ExtentHeight;
    }

    struct LayoutAnchor : IEquatable<LayoutAnchor> {
        /// <summary>
        /// Index -1 marks no anchored item.
        /// </summary>
        public static LayoutAnchor Empty { get; } = new LayoutAnchor(-1, 0);
        public int Index { get; }
        public double Offset { get; }
        public LayoutAnchor(int index, double offset) {
            Index = index;
            Offset = offset;
        }
        public override bool Equals(object obj) => (obj is LayoutAnchor o) && Equals(o);
        /// <summary>
        /// Offsets are compared with exact double equality.
        /// </summary>
        public bool Equals(LayoutAnchor p) => Index == p.Index && Offset == p.Offset;
        public override int GetHashCode() => (Index, Offset).GetHashCode();
        public static bool operator ==(LayoutAnchor lhs, LayoutAnchor rhs) => lhs.Equals(rhs);
        public static bool operator !=(LayoutAnchor lhs, LayoutAnchor rhs) => !(lhs == rhs);
    }
}
