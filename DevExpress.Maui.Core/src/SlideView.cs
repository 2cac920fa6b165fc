/*
 * Shows one item of a list at a time as a slide, keeping a window of laid-out elements (previous,
 * current, next) in CurrentElements that move together by a fractional Offset. Slides come either
 * from the Items collection of views or from ItemsSource through CollectionWrapper. Views are
 * produced, cached and recycled by a SlideViewCacheStrategy, which is rebuilt when the source or
 * cache mode changes. Pan and swipe gestures, or ShowNext and ShowPrevious, change Offset and
 * CurrentIndex; the index is mirrored into a DXSelectionConnector, and SwitchCurrentIndex animates
 * Offset a full slide before rotating the window. MeasureCore fills or refreshes the window and
 * sizes the control, and ArrangeCore places the elements side by side along the Orientation axis.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Core {
    /// <summary>
    /// Items is the content property, so views declared directly inside the control in markup go
    /// into Items.
    /// </summary>
    [ContentProperty(nameof(Items))]
    public class SlideView : DXViewBase, IDXSlideView {
        public static readonly BindableProperty ItemsSourceProperty;
        public static readonly BindableProperty ItemTemplateProperty;
        public static readonly BindableProperty ItemTemplateSelectorProperty;
        public static readonly BindableProperty CurrentIndexProperty;
        public static readonly BindableProperty CurrentItemProperty;
        public static readonly BindableProperty OrientationProperty;
        public static readonly BindableProperty AllowLoopingProperty;
        public static readonly BindableProperty AllowSwipeProperty;
        public static readonly BindableProperty AllowAnimationProperty;
        public static readonly BindableProperty ContentCacheModeProperty;
        public IEnumerable ItemsSource {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public DataTemplateSelector ItemTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
        public int CurrentIndex {
            get { return (int)GetValue(CurrentIndexProperty); }
            set { SetValue(CurrentIndexProperty, value); }
        }
        public object CurrentItem {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }
        public StackOrientation Orientation {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        public bool AllowLooping {
            get { return (bool)GetValue(AllowLoopingProperty); }
            set { SetValue(AllowLoopingProperty, value); }
        }
        public bool AllowSwipe {
            get { return (bool)GetValue(AllowSwipeProperty); }
            set { SetValue(AllowSwipeProperty, value); }
        }
        public bool AllowAnimation {
            get { return (bool)GetValue(AllowAnimationProperty); }
            set { SetValue(AllowAnimationProperty, value); }
        }
        public SlideViewCacheMode ContentCacheMode {
            get { return (SlideViewCacheMode)GetValue(ContentCacheModeProperty); }
            set { SetValue(ContentCacheModeProperty, value); }
        }
        public ObservableCollection<VisualElement> Items { get; }
        public SlideViewCommands Commands { get; }
        internal bool AllowContentScrolling {
            get { return allowContentScrolling; }
            set { SetPropertyHelper.Set(ref allowContentScrolling, value, OnAllowContentScrollingChanged); }
        }
        internal View CurrentView => GetCurrentElement()?.View;
        internal ObservableCollection<VisualElement> Children => VisualChildrenCore;
        internal bool ReduceSizeToContent {
            get => reduceSizeToContent;
            set => reduceSizeToContent = value;
        }
        protected internal override bool UserInteractionEnabled => true;
        protected IEnumerable<VisualElement> VisibleChildren => Children.Where(x => x.IsVisible);
        bool IsVertical => Orientation == StackOrientation.Vertical;
        public event EventHandler<ValueChangedEventArgs<object>> CurrentItemChanged;
        internal event EventHandler<DXPinchEventArgs> Pinch;
        /// <summary>
        /// Fallback template: a Label whose Text is bound to the item itself, so it shows the
        /// item's string form.
        /// </summary>
        static readonly DataTemplate DefaultTemplate = new DataTemplate(() => {
            Label label = new Label();
            label.SetBinding(Label.TextProperty, ".");
            return label;
        });
        /// <summary>
        /// Fraction of the slide length a pan must pass on release to change slides; with a
        /// 400-wide horizontal slide the drag must exceed 200 in either direction.
        /// </summary>
        const double SWITCH_THRESHOLD_FACTOR = 0.5;
        bool allowContentScrolling;
        bool isInAnimation;
        bool suppressAnimation;
        /// <summary>
        /// Set by ShowNext and ShowPrevious just before CurrentIndex changes, so SwitchCurrentIndex
        /// knows which way to slide; it goes back to Unknown once read.
        /// </summary>
        NavigationDirection direction;
        /// <summary>
        /// True while a pan that started on this control may still page; cleared when inner content
        /// scrolling takes the gesture, or when the pan or a swipe ends.
        /// </summary>
        bool isScrolled;
        /// <summary>
        /// Pan translation along the orientation axis in device units, clamped in OnPan;
        /// AnimateTranslation also starts from it.
        /// </summary>
        double scrollDistance;
        /// <summary>
        /// Scroll position applied only to the current element; Zoom rescales it around a focus
        /// point and ArrangeElement passes it as the render offset.
        /// </summary>
        Point scrollOffset;
        /// <summary>
        /// Backing field for Offset, measured in slides rather than pixels: 0 is at rest, -1 shows
        /// the next slide fully and +1 the previous one.
        /// </summary>
        double offset;
        DXSelectionConnector selectionConnector;
        /// <summary>
        /// Position along the axis where the pan began, used to keep the touch point inside the
        /// control when the drag is clamped.
        /// </summary>
        double startPan;
        CollectionWrapper CollectionWrapper { get; }
        SlideViewCacheStrategy CacheStrategy { get; set; }
        DXSelectionConnector SelectionConnector { get { EnsureCtor(); return selectionConnector; } }
        /// <summary>
        /// Items supplies the slides only while ItemsSource is null; once ItemsSource is set it
        /// takes over.
        /// </summary>
        bool ItemsInUse => Items != null && ItemsSource == null;
        int ActualCount => ItemsInUse ? Items.Count : CollectionWrapper.Count;
        IEnumerable ActualSource => ItemsInUse ? (IEnumerable)Items : ItemsSource;
        /// <summary>
        /// Each change re-measures, so MeasureCore and ArrangeCore reposition the elements on every
        /// animation frame.
        /// </summary>
        double Offset {
            get => offset;
            set {
                if(offset == value)
                    return;
                offset = value;
                InvalidateMeasure(true);
            }
        }
        internal double TestOffset { get => Offset; set => Offset = value; }
        /// <summary>
        /// Window of laid-out slides; this class keeps it either empty or at three entries,
        /// previous, current and next, so index 1 is the current one.
        /// </summary>
        internal VisibleElementCollection CurrentElements { get; private set; } = new VisibleElementCollection(64);
        bool reduceSizeToContent = true;
        /// <summary>
        /// Zoom applied only to the current element; it returns to 1 when the slide changes or the
        /// window is cleared.
        /// </summary>
        double zoomFactor = 1;
        /// <summary>
        /// Registers the bindable properties. CurrentIndex and CurrentItem bind two-way by default,
        /// and CurrentIndex starts at -1, which the index helpers treat as no position.
        /// </summary>
        static SlideView() {
            var registrar = new BPRegistrar<SlideView>();
            ItemsSourceProperty = registrar.Create<IEnumerable>(nameof(ItemsSource), null, (x, ov, nv) => x.OnItemsSourceChanged(ov, nv), null, null, BindingMode.OneWay);
            ItemTemplateProperty = registrar.Create<DataTemplate>(nameof(ItemTemplate), null, (x, ov, nv) => x.OnItemTemplateChanged(), null, null, BindingMode.OneWay);
            ItemTemplateSelectorProperty = registrar.Create<DataTemplateSelector>(nameof(ItemTemplateSelector), null, (x, ov, nv) => x.OnItemTemplateSelectorChanged(), null, null, BindingMode.OneWay);
            CurrentIndexProperty = registrar.Create<int>(nameof(CurrentIndex), -1, (x, ov, nv) => x.OnCurrentIndexChanged(ov, nv), null, null, BindingMode.TwoWay);
            CurrentItemProperty = registrar.Create<object>(nameof(CurrentItem), null, (x, ov, nv) => x.OnCurrentItemChanged(ov, nv), null, null, BindingMode.TwoWay);
            OrientationProperty = registrar.Create<StackOrientation>(nameof(Orientation), StackOrientation.Horizontal, (x, ov, nv) => x.OnOrientationChanged(), null, null, BindingMode.OneWay);
            AllowLoopingProperty = registrar.Create<bool>(nameof(AllowLooping), false, (x, ov, nv) => x.OnLoopChanged(), null, null, BindingMode.OneWay);
            AllowSwipeProperty = registrar.Create<bool>(nameof(AllowSwipe), true, (x, ov, nv) => x.OnAllowSwipeChanged(), null, null, BindingMode.OneWay);
            AllowAnimationProperty = registrar.Create<bool>(nameof(AllowAnimation), true, null, null, null, BindingMode.OneWay);
            ContentCacheModeProperty = registrar.Create<SlideViewCacheMode>(nameof(ContentCacheMode), SlideViewCacheMode.None, (x, ov, nv) => x.OnContentCacheModeChanged(), null, null, BindingMode.OneWay);
        }
        /// <summary>
        /// Both collections report changes through handlers that end in UpdateItems, so editing
        /// either source re-measures the window.
        /// </summary>
        public SlideView() {
            Items = new DXObservableCollection<VisualElement>();
            Commands = new SlideViewCommands(this);
            CollectionWrapper = new CollectionWrapper();
            CacheStrategy = SlideViewCacheStrategy.Create(ContentCacheMode, this);
            CollectionWrapper.CollectionChanged += OnItemsSourceCollectionChanged;
            Items.CollectionChanged += OnItemsCollectionChanged;
            selectionConnector.ItemsSource = ActualSource;
        }
        /// <summary>
        /// Marks the direction as forward, so a looping wrap from the last index to 0 still slides
        /// forward instead of being read from the index comparison as a backward move.
        /// </summary>
        public void ShowNext() {
            if(!CanShowNext())
                return;
            direction = NavigationDirection.Forward;
            CurrentIndex = GetNextIndex(CurrentIndex);
        }
        /// <summary>
        /// Marks the direction as backward, so a looping wrap from 0 to the last index slides
        /// backward.
        /// </summary>
        public void ShowPrevious() {
            if(!CanShowPrevious())
                return;
            direction = NavigationDirection.Backward;
            CurrentIndex = GetPreviousIndex(CurrentIndex);
        }
        /// <summary>
        /// Empties the window from its end: each element loses its gesture handlers and its view
        /// goes back to the cache. Every child view is then detached, and zoom and scroll are
        /// reset, so the next measure builds the window from scratch.
        /// </summary>
        internal void Clear() {
            Offset = 0;
            int count = CurrentElements.Count;
            for(int i = 0; i < count; i++) {
                LayoutElement element = CurrentElements[CurrentElements.Count - 1];
                UpdateViewBindings(element.View, null);
                UnsubscribeEvents(element.View);
                RecycleView(element);
                CurrentElements.RemoveElement(true);
            }
            Children.Clear();
            CacheStrategy.Clear();
            zoomFactor = 1;
            scrollOffset = Point.Zero;
        }
        /// <summary>
        /// Keeps the content point under focus fixed on screen by scaling its coordinate: with
        /// scroll (0,0), focus (100,100) and scale 2 that point moves to (200,200), so the new
        /// scroll offset is (100,100). Successive scales multiply into zoomFactor.
        /// </summary>
        internal void Zoom(double scale, Point focus) {
            if(CurrentElements.Count == 0)
                return;
            zoomFactor *= scale;
            Point offsetBeforeZoom = new Point(scrollOffset.X + focus.X, scrollOffset.Y + focus.Y);
            var newOffset = new Point(offsetBeforeZoom.X * scale, offsetBeforeZoom.Y * scale);
            var answer = new Point(newOffset.X - focus.X, newOffset.Y - focus.Y);
            scrollOffset = new Point(answer.X, answer.Y);
            InvalidateMeasure(true);
        }
        /// <summary>
        /// Zooms around the control's centre.
        /// </summary>
        internal void Zoom(double scale) {
            Zoom(scale, new Point(Width / 2, Height / 2));
        }
        internal void UpdateItems() {
            InvalidateMeasure(true);
        }
        internal void ScrollContentTo(double x, double y) {
            ScrollElementTo(GetCurrentElement(), x, y);
        }
        /// <summary>
        /// Paging needs at least two slides; without looping, the last index blocks forward paging
        /// and index 0 blocks backward paging.
        /// </summary>
        internal bool CanShowNext() {
            return (ActualCount > 1) && ((CurrentIndex < (ActualCount - 1)) || AllowLooping);
        }
        internal bool CanShowPrevious() {
            return (ActualCount > 1) && ((CurrentIndex > 0) || AllowLooping);
        }
        internal void ClearAndInvalidate() {
            Clear();
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Selection changes from the connector flow back into CurrentIndex and CurrentItem through
        /// OnSelectionChanged.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            selectionConnector = new DXSelectionConnector(this) { AllowNullSelection = false };
            selectionConnector.SelectionChanged += (s, e) => OnSelectionChanged(e.OldValue, e.NewValue);
        }
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            selectionConnector.ItemsSource = ActualSource;
            UpdateGestureRecognizer();
        }
        /// <summary>
        /// Pan and swipe on the control itself are handled only when AllowSwipe is on;
        /// OnAllowSwipeChanged adds or removes the handlers later.
        /// </summary>
        protected override void OnInitialized() {
            base.OnInitialized();
            if(AllowSwipe)
                SubscribeEvents();
        }
        /// <summary>
        /// Fills an empty window with the previous, current and next slides, or refreshes the
        /// existing one, and measures each. A missing neighbour maps to index -1 and gets no view:
        /// with 3 items, no looping and CurrentIndex 0, the window holds indices -1, 0 and 1.
        /// </summary>
        protected override Size MeasureCore(Size s) {
            if(ActualCount == 0) {
                Clear();
                return Size.Zero;
            }
            // With ReduceSizeToContent off, an unbounded axis is replaced by the screen size, so
            // each slide gets a finite size.
            double width = (!ReduceSizeToContent && double.IsInfinity(s.Width)) ? DisplayHelper.CurrentScreenWidth : s.Width;
            double height = (!ReduceSizeToContent && double.IsInfinity(s.Height)) ? DisplayHelper.CurrentScreenHeight : s.Height;
            var availableSize = new Size(width, height);
            int index = GetPreviousIndex(CurrentIndex);
            if(CurrentElements.Count == 0) {
                for(int i = 0; i < 3; i++) {
                    var (item, viewType) = GetItem(index);
                    View view = FindOrCreateView(item, viewType);
                    LayoutElement element = new LayoutElement(view, index, viewType);
                    CurrentElements.AddToEnd(element);
                    UpdateViewBindings(view, item);
                    element.SetZoomFactor(1);
                    element.Measure(availableSize);
                    index = GetNextIndex(index);
                }
            } else {
                int i = 0;
                // During an animation the elements keep their views, because SwitchCurrentIndex
                // has already loaded the target slide and rotates the window only after the
                // animation. Only the middle element gets the zoom factor.
                CurrentElements.Items.ForEach(x => {
                    if(!isInAnimation)
                        UpdateElement(x, index);
                    x.SetZoomFactor(i == 1 ? zoomFactor : 1);
                    x.Measure(availableSize);
                    index = GetNextIndex(index);
                    i++;
                });
            }
            LayoutElement current = GetCurrentElement();
            // Sizes to the current slide and, while Offset is non-zero, moves toward the size of
            // the incoming slide: negative Offset brings in the last (next) element, positive the
            // first (previous). Without animation the incoming size is used at once.
            if(ReduceSizeToContent) {
                if(current == null)
                    return Size.Zero;
                Size size = current.DesiredSize;
                if(Math.Abs(Offset) > 0) {
                    Size nextDesired = Offset < 0 ? CurrentElements.Last.DesiredSize : CurrentElements.First.DesiredSize;
                    if(!AllowAnimation)
                        return nextDesired;
                    double width2 = (double)DXVisualStateConnector.Interpolate(size.Width, nextDesired.Width, Math.Abs(Offset));
                    double height2 = (double)DXVisualStateConnector.Interpolate(size.Height, nextDesired.Height, Math.Abs(Offset));
                    return new Size(width2, height2);
                }
                return size;
            }
            // When not sizing to content, the control takes the whole available size.
            return availableSize;
        }
        /// <summary>
        /// Places the previous, current and next elements one slide apart along the orientation
        /// axis, all shifted by Offset times the slide length. For a horizontal 400-wide control at
        /// X 0 with Offset -0.25 the shift is -100, so the previous slide starts at -500, the
        /// current one at -100 and the next one at 300.
        /// </summary>
        protected override void ArrangeCore(Rect bounds) {
            if(ActualCount == 0)
                return;
            LayoutElement oldElement = GetCurrentElement();
            LayoutElement firstElement = CurrentElements.First;
            LayoutElement lastElement = CurrentElements.Last;
            Size desiredSize = DesiredSize;
            double offsetX = GetOffsetX();
            double offsetY = GetOffsetY();
            Rect bounds1;
            Rect bounds2;
            Rect bounds3;
            // When the control is sized to its content, the step between slides is the smaller of
            // the desired and actual lengths. The neighbours keep their own desired length along
            // the axis and take the control's cross-axis size.
            if(!ShouldUseDesiredSize()) {
                double availableWidth = GetAvailableWidth(bounds.Size);
                double availableHeight = GetAvailableHeight(bounds.Size);
                double width = availableWidth * offsetX;
                double height = availableHeight * offsetY;
                Point startPoint = new Point(bounds.X - GetLocationX(bounds.Size) + width, bounds.Y - GetLocationY(bounds.Size) + height);
                Point oldPoint = new Point(bounds.X + width, bounds.Y + height);
                Point newPoint = new Point(bounds.X + availableWidth + width, bounds.Y + availableHeight + height);
                bounds1 = new Rect(startPoint, bounds.Size);
                bounds2 = new Rect(oldPoint, bounds.Size);
                bounds3 = new Rect(newPoint, bounds.Size);
            } else {
                double width = Math.Min(GetAvailableWidth(desiredSize), GetAvailableWidth(bounds.Size));
                double height = Math.Min(GetAvailableHeight(desiredSize), GetAvailableHeight(bounds.Size));
                double offsetOldX = width * offsetX;
                double offsetOldY = height * offsetY;
                Point startPoint = new Point(bounds.X - GetLocationX(firstElement.DesiredSize) + offsetOldX, bounds.Y - GetLocationY(firstElement.DesiredSize) + offsetOldY);
                Point oldPoint = new Point(bounds.X + offsetOldX, bounds.Y + offsetOldY);
                Point newPoint = new Point(bounds.X + width + offsetOldX, bounds.Y + height + offsetOldY);
                bounds1 = new Rect(startPoint, GetSize(firstElement.DesiredSize, bounds.Size));
                bounds2 = new Rect(oldPoint, GetSize(new Size(width, height), bounds.Size));
                bounds3 = new Rect(newPoint, GetSize(lastElement.DesiredSize, bounds.Size));
            }
            ArrangeElement(oldElement, bounds2);
            if(Offset <= 0) {
                ArrangeElement(firstElement, bounds1);
                ArrangeElement(lastElement, bounds3);
            } else {
                ArrangeElement(lastElement, bounds3);
                ArrangeElement(firstElement, bounds1);
            }
        }
        /// <summary>
        /// Only the current element gets the scroll offset as its render offset. Neighbours are
        /// arranged at their origin, and with content scrolling their scroll views are moved back
        /// to 0,0.
        /// </summary>
        void ArrangeElement(LayoutElement element, Rect containerBounds) {
            Point renderOffset = element == GetCurrentElement() ? scrollOffset : Point.Zero;
            element?.Arrange(containerBounds, new Rect(renderOffset.X, renderOffset.Y, containerBounds.Width, containerBounds.Height), containerBounds.Size);
            ScrollElementTo(element, renderOffset.X, renderOffset.Y);
        }
        void ScrollElementTo(LayoutElement element, double x, double y) {
            if(AllowContentScrolling) {
                var element1 = element?.View as DXScrollView;
                element1?.ScrollTo(x, y, false);
            }
        }
        /// <summary>
        /// The middle entry of the three-element window is the current slide.
        /// </summary>
        LayoutElement GetCurrentElement() {
            if(CurrentElements.Count == 0)
                return null;
            return CurrentElements[1];
        }
        (object Item, int ViewType) GetItem(int index) {
            if(index < 0)
                return (null, -1);
            object item = ItemsInUse ? Items[index] : CollectionWrapper[index];
            return (item, CacheStrategy.GetViewType(item));
        }
        /// <summary>
        /// Takes a view from the cache strategy and, with content scrolling on, subscribes to its
        /// gesture events. A parentless view has its binding context cleared and is added to
        /// Children; UpdateViewBindings supplies the item afterwards.
        /// </summary>
        View FindOrCreateView(object item, int viewType) {
            if(item == null)
                return null;
            View view = CacheStrategy.GetView(item);
            if(AllowContentScrolling)
                SubscribeEvents(view);
            if(view.Parent == null) {
                view.BindingContext = null;
                Children.Add(view);
            }
            return view;
        }
        void RecycleView(LayoutElement element) {
            RecycleView(element.Type, element.View);
        }
        /// <summary>
        /// Returned views stay in Children but are hidden; UpdateViewBindings shows them again when
        /// they are reused.
        /// </summary>
        void RecycleView(int viewType, View view) {
            if(view == null)
                return;
            CacheStrategy.Recycle(viewType, view);
            if(AllowContentScrolling)
                UnsubscribeEvents(view);
            view.IsVisible = false;
        }
        /// <summary>
        /// Swaps the view only when the slot's index or view type changed, recycling the old view
        /// into the cache; the binding is refreshed either way.
        /// </summary>
        void UpdateElement(LayoutElement element, int index) {
            var (item, viewType) = GetItem(index);
            if(viewType != element.Type || element.Index != index) {
                RecycleView(element.Type, element.View);
                element.Reset(index);
                element.View = FindOrCreateView(item, viewType);
                element.Type = viewType;
            }
            UpdateViewBindings(element.View, item);
        }
        /// <summary>
        /// A null item, which comes from a missing neighbour, leaves the view hidden.
        /// </summary>
        void UpdateViewBindings(View view, object item) {
            if(item == null)
                return;
            CacheStrategy.UpdateView(view, item);
            view.IsVisible = true;
        }
        /// <summary>
        /// Only DXScrollView instances forward pan, swipe, pinch and scroll events to this control;
        /// other views are skipped.
        /// </summary>
        void SubscribeEvents(View view) {
            var element = view as DXScrollView;
            if(element != null) {
                element.Pan += OnPan;
                element.Swipe += OnSwipe;
                element.Pinch += OnPinch;
                element.Scrolled += OnContentScrolled;
            }
        }
        void UnsubscribeEvents(View view) {
            var element = view as DXScrollView;
            if(element != null) {
                element.Pan -= OnPan;
                element.Swipe -= OnSwipe;
                element.Pinch -= OnPinch;
                element.Scrolled -= OnContentScrolled;
            }
        }
        /// <summary>
        /// Handlers for gestures made on the control itself rather than on a child scroll view.
        /// </summary>
        void SubscribeEvents() {
            Pan += OnPan;
            Swipe += OnSwipe;
        }
        void UnsubscribeEvents() {
            Pan -= OnPan;
            Swipe -= OnSwipe;
        }
        /// <summary>
        /// Re-raises a child's pinch as this control's own Pinch event.
        /// </summary>
        void OnPinch(object sender, DXPinchEventArgs e) {
            Pinch?.Invoke(this, e);
        }
        /// <summary>
        /// True when the control's length along the axis is no larger than its desired length, it
        /// sizes to content, and no WidthRequest or HeightRequest is set on that axis; paging then
        /// measures against the desired size.
        /// </summary>
        bool ShouldUseDesiredSize() {
            double desired = GetSize(DesiredSize);
            if((GetSize(Bounds.Size) <= desired) && ReduceSizeToContent) {
                if((IsVertical && HeightRequest < 0) || (!IsVertical && WidthRequest < 0))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Drives Offset from a pan along the orientation axis, then on release pages or slides
        /// back depending on how far the drag went.
        /// </summary>
        async void OnPan(object sender, DXPanEventArgs e) {
            double desiredSize = GetSize(DesiredSize);
            double boundSize = GetSize(Bounds.Size);
            double size = (!ShouldUseDesiredSize()) ? boundSize : desiredSize;
            switch(e.StatusType) {
                case GestureStatus.Started:
                    isScrolled = true;
                    scrollDistance = 0;
                    // Records where the touch began, so the drag can be clamped to the control's
                    // bounds.
                    startPan = GetLocation(e.Position);
                    break;
                case GestureStatus.Running:
                    scrollDistance = GetLocation(e.Translation);
                    // With content scrolling, paging takes over only when the inner view cannot
                    // scroll further in the drag direction; otherwise this pan stops paging until
                    // the next Started.
                    if(isScrolled && CanPanHandling(scrollDistance)) {
                        // Dragging toward a slide that does not exist, such as forward on the last
                        // item without looping, keeps the slides at rest.
                        if(((scrollDistance < 0) && !CanShowNext()) || ((scrollDistance > 0) && !CanShowPrevious())) {
                            scrollDistance = 0;
                            Offset = CalculateOffset(0);
                        } else {
                            // Clamps so the touch point stays within 0..size: with size 400, a pan
                            // starting at 300 with a translation of +200 gives 500, clamped to
                            // 400, so the distance becomes 100.
                            scrollDistance = Math.Clamp(scrollDistance + startPan, 0, size) - startPan;
                            Offset = CalculateOffset(scrollDistance);
                        }
                    } else {
                        isScrolled = false;
                    }
                    break;
                case GestureStatus.Canceled:
                case GestureStatus.Completed:
                    // On release, a drag past half the slide length pages; a shorter drag animates
                    // back to rest.
                    if(isScrolled && CanPanHandling(scrollDistance)) {
                        isScrolled = false;
                        scrollDistance = Math.Clamp(scrollDistance + startPan, 0, size) - startPan;
                        double threshold = size * SWITCH_THRESHOLD_FACTOR;
                        if(scrollDistance < -threshold) {
                            ShowNext();
                        } else if(scrollDistance > threshold) {
                            ShowPrevious();
                        } else {
                            await AnimateTranslation(0);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// A swipe pages only while a pan from this control is still active: up or left goes
        /// forward, down or right backward. Any other direction, or a swipe blocked by inner
        /// content scrolling, slides back to rest.
        /// </summary>
        async void OnSwipe(object sender, DXSwipeEventArgs e) {
            if(isScrolled) {
                isScrolled = false;
                if(IsVertical) {
                    switch(e.Direction) {
                        case SwipeDirection.Up:
                            if(CanPanHandling(scrollDistance)) {
                                ShowNext();
                                return;
                            }
                            break;
                        case SwipeDirection.Down:
                            if(CanPanHandling(scrollDistance)) {
                                ShowPrevious();
                                return;
                            }
                            break;
                    }
                } else {
                    switch(e.Direction) {
                        case SwipeDirection.Right:
                            if(CanPanHandling(scrollDistance)) {
                                ShowPrevious();
                                return;
                            }
                            break;
                        case SwipeDirection.Left:
                            if(CanPanHandling(scrollDistance)) {
                                ShowNext();
                                return;
                            }
                            break;
                    }
                }
                await AnimateTranslation(0);
            }
        }
        /// <summary>
        /// Tracks the inner scroll position, so the current element keeps it across re-arranges and
        /// knows its visible rectangle and viewport.
        /// </summary>
        protected virtual void OnContentScrolled(object sender, ScrolledEventArgs e) {
            scrollOffset = new Point(e.ScrollX, e.ScrollY);
            LayoutElement current = GetCurrentElement();
            current.SetVisibleArea(new Rect(scrollOffset, Bounds.Size));
            current.SetViewPort(Bounds.Size);
        }
        /// <summary>
        /// Without content scrolling every drag may page. With it, the distance is negated to turn
        /// the finger movement into the matching scroll direction, and paging is allowed only when
        /// that scroll is no longer possible.
        /// </summary>
        bool CanPanHandling(double distance) {
            if(!AllowContentScrolling)
                return true;
            var view = (DXScrollView)(object)CurrentView;
            if(IsVertical)
                return !view.CanScrollVertically(-distance);
            else
                return !view.CanScrollHorizontally(-distance);
        }
        /// <summary>
        /// Without a direction from ShowNext or ShowPrevious, a larger new index means forward, so
        /// setting CurrentIndex from 4 to 0 with looping slides backward. The target item is loaded
        /// into the incoming neighbour and Offset is animated a full slide. The window then
        /// rotates: the outgoing element moves to the far side and is reloaded with the following
        /// index.
        /// </summary>
        async Task SwitchCurrentIndex(int ov, int nv) {
            if(CurrentElements.Count == 0)
                return;
            bool isForward = direction == NavigationDirection.Unknown ? nv > ov : direction == NavigationDirection.Forward;
            direction = NavigationDirection.Unknown;
            if(isForward) {
                UpdateElement(CurrentElements.Last, nv);
                await AnimateTranslation(-GetSize(Bounds));
                // The window may have been cleared while the animation was awaited, for example by
                // a source change; in that case there is nothing left to rotate.
                if(CurrentElements.Count == 0)
                    return;
                LayoutElement newItem = CurrentElements.First;
                CurrentElements.RemoveElement(true);
                UpdateElement(newItem, GetNextIndex(nv));
                CurrentElements.AddToEnd(newItem);
            } else {
                UpdateElement(CurrentElements.First, nv);
                await AnimateTranslation(GetSize(Bounds));
                if(CurrentElements.Count == 0)
                    return;
                LayoutElement newItem = CurrentElements.Last;
                CurrentElements.RemoveElement(false);
                UpdateElement(newItem, GetPreviousIndex(nv));
                CurrentElements.AddToStart(newItem);
            }
            // After the rotation the target slide sits in the middle entry, so Offset goes back to
            // 0 to show it at rest, and its zoom and scroll start fresh.
            Reset();
        }
        /// <summary>
        /// Aborts any running slide animation, then moves Offset from where the current drag left
        /// it to the target over 250 ms, in 16 ms steps, with cubic in-out easing. isInAnimation
        /// stops MeasureCore from rebinding the elements meanwhile. With animation suppressed or
        /// turned off, Offset is set directly.
        /// </summary>
        async Task AnimateTranslation(double newTranslation) {
            StopAnimationTranslation();
            if(!suppressAnimation && AllowAnimation) {
                isInAnimation = true;
                double start = CalculateOffset(scrollDistance);
                double end = CalculateOffset(newTranslation);
                await DXVisualStateConnector.Animate(this, "SlideView", (x) => {
                    Offset = (double)DXVisualStateConnector.Interpolate(start, end, x);
                }, 16u, 250u, new CubicEasingFunction(EasingMode.InOut));
                isInAnimation = false;
                scrollDistance = 0;
            } else {
                scrollDistance = 0;
                Offset = newTranslation;
            }
        }
        void StopAnimationTranslation() {
            this.AbortAnimation("SlideView");
        }
        /// <summary>
        /// Animation is suppressed while the source is replaced, so any index change raised
        /// meanwhile moves without sliding. The window and cache strategy are then rebuilt for the
        /// new source.
        /// </summary>
        void OnItemsSourceChanged(IEnumerable ov, IEnumerable nv) {
            suppressAnimation = true;
            CollectionWrapper.Collection = nv;
            selectionConnector.ItemsSource = ActualSource;
            // Items is cleared with its handler detached, since that handler throws while
            // ItemsSource is set; a null new value leaves Items empty.
            Items.CollectionChanged -= OnItemsCollectionChanged;
            Items.Clear();
            Items.CollectionChanged += OnItemsCollectionChanged;
            ClearAndInvalidate();
            CacheStrategy = SlideViewCacheStrategy.Create(ContentCacheMode, this);
            CacheStrategy.OnItemsSourceChanged();
            UpdateCommands();
            suppressAnimation = false;
        }
        /// <summary>
        /// Changes inside the bound collection are passed to the cache strategy, and the re-measure
        /// rebinds the window to the updated indices.
        /// </summary>
        void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            CacheStrategy.OnItemsCollectionChanged(e);
            UpdateItems();
        }
        /// <summary>
        /// Editing Items while ItemsSource is set throws. An emptied list, or any strategy other
        /// than AllSlideViewCacheStrategy, gets a fresh strategy; only an AllSlideViewCacheStrategy
        /// over a non-empty list is told about the change itself.
        /// </summary>
        void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if(ItemsSource != null)
                DXItemsSourceConnector<VisualElement>.ThrowItemsSourceInUse();
            if(Items.Count == 0 || CacheStrategy is not AllSlideViewCacheStrategy) {
                CacheStrategy = SlideViewCacheStrategy.Create(ContentCacheMode, this);
                UpdateItems();
            } else {
                CacheStrategy.OnItemsCollectionChanged(e);
                UpdateItems();
            }
        }
        /// <summary>
        /// A selector passed as ItemTemplate is refused with NotSupportedException; any other
        /// template drops the views built so far.
        /// </summary>
        void OnItemTemplateChanged() {
            if(ItemTemplate is DataTemplateSelector)
                throw new NotSupportedException($"You are using an instance of DataTemplateSelector to set the ItemTemplate property. Use ItemTemplateSelector property instead to set a template selector.");
            else
                ClearAndInvalidate();
        }
        void OnItemTemplateSelectorChanged() {
            ClearAndInvalidate();
        }
        /// <summary>
        /// Adds or removes the handlers on the control and on each view in the window;
        /// SubscribeEvents skips views that are not DXScrollView.
        /// </summary>
        void OnAllowSwipeChanged() {
            if(AllowSwipe) {
                SubscribeEvents();
                CurrentElements.Items.ForEach(x => SubscribeEvents(x.View));
            } else {
                UnsubscribeEvents();
                CurrentElements.Items.ForEach(x => UnsubscribeEvents(x.View));
            }
        }
        /// <summary>
        /// Writes the connector's selection into CurrentIndex and CurrentItem through
        /// SetValueFromRenderer, which runs their change callbacks.
        /// </summary>
        void OnSelectionChanged(DXSelectionBundle ov, DXSelectionBundle nv) {
            MauiReflection.Element.SetValueFromRenderer(this, CurrentIndexProperty, nv.SelectedIndex);
            MauiReflection.Element.SetValueFromRenderer(this, CurrentItemProperty, nv.SelectedItem);
        }
        /// <summary>
        /// Passes the item to the connector, refreshes command state and re-measures, and only then
        /// raises CurrentItemChanged.
        /// </summary>
        void OnCurrentItemChanged(object ov, object nv) {
            SelectionConnector.SelectedItem = nv;
            UpdateCommands();
            InvalidateMeasure(true);
            CurrentItemChanged?.Invoke(this, new ValueChangedEventArgs<object>(ov, nv));
        }
        /// <summary>
        /// After assigning nv, reads SelectedIndex back from the connector, so the slide moves to
        /// the index the connector actually holds.
        /// </summary>
        Task OnCurrentIndexChanged(int ov, int nv) {
            SelectionConnector.SelectedIndex = nv;
            UpdateCommands();
            return SwitchCurrentIndex(ov, SelectionConnector.SelectedIndex);
        }
        void OnLoopChanged() {
            UpdateCommands();
        }
        /// <summary>
        /// The old strategy's cache is cleared before the window is emptied, and a strategy for the
        /// new mode then replaces it.
        /// </summary>
        void OnContentCacheModeChanged() {
            CacheStrategy.Clear();
            ClearAndInvalidate();
            CacheStrategy = SlideViewCacheStrategy.Create(ContentCacheMode, this);
        }
        void UpdateCommands() {
            Commands.ChangeCanExecute();
        }
        /// <summary>
        /// Puts the view back at rest with no zoom or scroll; setting Offset also triggers a
        /// re-measure.
        /// </summary>
        void Reset() {
            zoomFactor = 1;
            scrollOffset = Point.Zero;
            Offset = 0;
        }
        /// <summary>
        /// A negative input maps to 0 when items exist, which is how MeasureCore steps from a
        /// missing previous slot to the first item. With one item or none there is no neighbour
        /// (-1). At the end the index wraps only with looping: with 5 items, 4 goes to 0, or to -1
        /// without looping.
        /// </summary>
        int GetNextIndex(int index) {
            if(index < 0) {
                return ActualCount > 0 ? 0 : index;
            }
            if(ActualCount <= 1) {
                return -1;
            }
            if(index == ActualCount - 1) {
                return AllowLooping ? 0 : -1;
            }
            return index + 1;
        }
        /// <summary>
        /// Mirror of GetNextIndex: with 5 items, 0 goes to 4 with looping and to -1 without it.
        /// </summary>
        int GetPreviousIndex(int index) {
            if(index < 0) {
                return ActualCount > 0 ? 0 : index;
            }
            if(ActualCount <= 1) {
                return -1;
            }
            if(index == 0) {
                return AllowLooping ? ActualCount - 1 : -1;
            }
            return index - 1;
        }
        /// <summary>
        /// Converts a pixel translation into a fraction of the slide length, returning 0 before the
        /// control has a size; -100 on a 400 slide gives -0.25.
        /// </summary>
        double CalculateOffset(double translation) {
            double size = GetSize(Bounds);
            return size != 0 ? translation / size : 0;
        }
        double GetSize(Rect bounds) => GetSize(bounds.Size);
        /// <summary>
        /// These helpers pick the orientation axis and return 0 for the other one, so positions and
        /// offsets move along one axis only.
        /// </summary>
        double GetSize(Size size) => IsVertical ? size.Height : size.Width;
        double GetOffsetX() => IsVertical ? 0 : Offset;
        double GetOffsetY() => IsVertical ? Offset : 0;
        double GetLocationX(Size size) => IsVertical ? 0 : size.Width;
        double GetLocationY(Size size) => IsVertical ? size.Height : 0;
        double GetAvailableWidth(Size size) => IsVertical ? 0 : size.Width;
        double GetAvailableHeight(Size size) => IsVertical ? size.Height : 0;
        /// <summary>
        /// Takes the length along the axis from desiredSize and the cross-axis size from
        /// availableSize.
        /// </summary>
        Size GetSize(Size desiredSize, Size availableSize) => IsVertical ? new Size(availableSize.Width, desiredSize.Height) : new Size(desiredSize.Width, availableSize.Height);
        double GetLocation(Point point) => IsVertical ? point.Y : point.X;
        void OnAllowContentScrollingChanged() {
            ClearAndInvalidate();
            UpdateGestureRecognizer();
        }
        void OnOrientationChanged() {
            InvalidateMeasure(true);
            UpdateGestureRecognizer();
        }
        /// <summary>
        /// Pan and swipe recognition follows the orientation; recognition on Android touch dispatch
        /// is enabled only when content scrolling is on.
        /// </summary>
        void UpdateGestureRecognizer() {
            DXGestureRecognizer.AndroidRecognizePanSwipeOnDispatchTouchEvent = AllowContentScrolling;
            DXGestureRecognizer.AndroidRecognizePinchOnDispatchTouchEvent = AllowContentScrolling;
            DXGestureRecognizer.PanSwipeMode = IsVertical ? RecognitionModePanSwipe.Vertical : RecognitionModePanSwipe.Horizontal;
        }
        /// <summary>
        /// Template priority: ItemTemplate, then the selector, then the default label bound to the
        /// item.
        /// </summary>
        DataTemplate GetActualTemplate(object item) {
            return ItemTemplate ?? ItemTemplateSelector?.SelectTemplate(item, this) ?? DefaultTemplate;
        }
        IList IDXSlideView.Children => Children;
        IEnumerable IDXSlideView.ActualSource => ActualSource;
        bool IDXSlideView.ItemsInUse => ItemsInUse;
        void IDXSlideView.ClearAndInvalidate() { ClearAndInvalidate(); }
        /// <summary>
        /// Returns null when only the default label would apply to an item that is already a View,
        /// because that view is used directly.
        /// </summary>
        DataTemplate IDXSlideView.GetActualTemplate(object item) {
            var dataTemplate = GetActualTemplate(item);
            return (dataTemplate != DefaultTemplate || !(item is View)) ? dataTemplate : null;
        }
        /// <summary>
        /// Items from Items are their own views. For ItemsSource, a set template wins; otherwise a
        /// View item is used as is and anything else gets the default label. With content scrolling
        /// the view is wrapped in SlideViewItemContainer, whose iOS recognizer runs alongside
        /// others. The returned view starts hidden until it is bound.
        /// </summary>
        View IDXSlideView.CreateNewView(object item) {
            View CreateNewViewCore(object item) {
                if(ItemsInUse)
                    return (View)item;
                if(ItemTemplate != null || ItemTemplateSelector != null)
                    return (View)GetActualTemplate(item).CreateContent();
                return item as View ?? (View)GetActualTemplate(item).CreateContent();
            }
            View view = CreateNewViewCore(item);
            if(AllowContentScrolling) {
                SlideViewItemContainer newView = new SlideViewItemContainer() { Content = view };
                view.IsVisible = true;
                newView.DXGestureRecognizer.iOSPanSwipeShouldRecognizeSimultaneously = true;
                view = newView;
            }
            view.IsVisible = false;
            return view;
        }
    }
}
