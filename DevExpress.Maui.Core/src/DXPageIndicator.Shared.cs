/*
 * Implements an expander border that shows its content along one or both axes in proportion to
 * ExpandProgress, which runs from 0 (collapsed) to 1 (expanded). Changing IsExpanded starts an
 * animation that steps ExpandProgress toward 0 or 1, and each step invalidates measure.
 * MeasureCore measures the content at full size, stores it in contentDesiredSize, and returns a
 * size interpolated between the minimum and that full size. ArrangeCore then places the content at
 * its full size, offset by the expand mode, while clipping hides the overflow. The before and
 * after measure hooks set opacity, run the startup animation and hide the expander once it is
 * fully collapsed.
 */
using System;
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
    public class DXExpander : DXBorder, IView {
        #region static
        public static readonly BindableProperty IsExpandedProperty;
        public static readonly BindableProperty VerticalExpandModeProperty;
        public static readonly BindableProperty HorizontalExpandModeProperty;
        public static readonly BindableProperty HideOnCollapsedProperty;
        public static readonly BindableProperty StretchContentProperty;
        public static readonly BindableProperty AnimationDurationProperty;
        public static readonly BindableProperty AnimationEasingProperty;
        public static readonly BindableProperty AllowStartupAnimationProperty;
        public static readonly BindableProperty AllowOpacityAnimationProperty;
        public static readonly BindableProperty CollapsedOpacityProperty;
        public static readonly BindableProperty ExpandedOpacityProperty;
        /// <summary>
        /// Read-only outside the class and set through ExpandProgressPropertyKey; its default of
        /// 1.0 matches IsExpanded defaulting to true.
        /// </summary>
        public static readonly BindableProperty ExpandProgressProperty;
        static readonly BindablePropertyKey ExpandProgressPropertyKey;

        static DXExpander() {
            var r = new BPRegistrar<DXExpander>();
            IsExpandedProperty = r.Create(nameof(IsExpanded), true, (x, ov, nv) => x.OnIsExpandedChanged());
            VerticalExpandModeProperty = r.Create(nameof(VerticalExpandMode), ExpandMode.None);
            HorizontalExpandModeProperty = r.Create(nameof(HorizontalExpandMode), ExpandMode.None);
            HideOnCollapsedProperty = r.Create(nameof(HideOnCollapsed), true);
            StretchContentProperty = r.Create(nameof(StretchContent), false);
            AnimationDurationProperty = r.Create(nameof(AnimationDuration), TimeSpan.FromMilliseconds(250));
            AnimationEasingProperty = r.Create<EasingFunctionBase>(nameof(AnimationEasing), null);
            AllowStartupAnimationProperty = r.Create(nameof(AllowStartupAnimation), false);
            AllowOpacityAnimationProperty = r.Create(nameof(AllowOpacityAnimation), true);
            CollapsedOpacityProperty = r.Create(nameof(CollapsedOpacity), 0.0);
            ExpandedOpacityProperty = r.Create(nameof(ExpandedOpacity), 1.0);
            ExpandProgressPropertyKey = r.CreateReadOnly(nameof(ExpandProgress), 1.0, (x, ov, nv) => x.OnExpandProgressChanged());
            ExpandProgressProperty = ExpandProgressPropertyKey.BindableProperty;
        }
        #endregion
        #region props
        public bool IsExpanded {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }
        public ExpandMode VerticalExpandMode {
            get => (ExpandMode)GetValue(VerticalExpandModeProperty);
            set => SetValue(VerticalExpandModeProperty, value);
        }
        public ExpandMode HorizontalExpandMode {
            get => (ExpandMode)GetValue(HorizontalExpandModeProperty);
            set => SetValue(HorizontalExpandModeProperty, value);
        }
        public bool HideOnCollapsed {
            get => (bool)GetValue(HideOnCollapsedProperty);
            set => SetValue(HideOnCollapsedProperty, value);
        }
        public bool StretchContent {
            get => (bool)GetValue(StretchContentProperty);
            set => SetValue(StretchContentProperty, value);
        }
        public TimeSpan AnimationDuration {
            get => (TimeSpan)GetValue(AnimationDurationProperty);
            set => SetValue(AnimationDurationProperty, value);
        }
        public EasingFunctionBase AnimationEasing {
            get => (EasingFunctionBase)GetValue(AnimationEasingProperty);
            set => SetValue(AnimationEasingProperty, value);
        }
        /// <summary>
        /// Read by OnIsExpandedChanged; SetIsExpanded sets it to false only for the span of one
        /// IsExpanded assignment.
        /// </summary>
        bool allowAnimation = true;
        public bool AllowStartupAnimation {
            get => (bool)GetValue(AllowStartupAnimationProperty);
            set => SetValue(AllowStartupAnimationProperty, value);
        }
        public bool AllowOpacityAnimation {
            get => (bool)GetValue(AllowOpacityAnimationProperty);
            set => SetValue(AllowOpacityAnimationProperty, value);
        }
        public double CollapsedOpacity {
            get => (double)GetValue(CollapsedOpacityProperty);
            set => SetValue(CollapsedOpacityProperty, value);
        }
        public double ExpandedOpacity {
            get => (double)GetValue(ExpandedOpacityProperty);
            set => SetValue(ExpandedOpacityProperty, value);
        }
        public double ExpandProgress {
            get => (double)GetValue(ExpandProgressProperty);
            private set => SetValue(ExpandProgressPropertyKey, value);
        }
        public DXExpanderCommands Commands { get; private set; }
        public ExpandMode ActualVerticalExpandMode {
            get {
                // When neither mode is set, vertical expansion from start to end is used. When
                // only the horizontal mode is set, this returns None, so only that axis expands.
                if(VerticalExpandMode != ExpandMode.None || HorizontalExpandMode != ExpandMode.None) {
                    return VerticalExpandMode;
                }
                return ExpandMode.FromStartToEnd;
            }
        }
        public ExpandMode ActualHorizontalExpandMode {
            get {
                return HorizontalExpandMode;
            }
        }
        /// <summary>
        /// An expanding axis whose options say Fill is reported as Start, so the expander takes its
        /// measured, partly expanded size instead of filling the slot.
        /// </summary>
        public LayoutAlignment ActualVerticalAlignment {
            get { return GetActualAlignment(VerticalOptions, ActualVerticalExpandMode); }
        }
        public LayoutAlignment ActualHorizontalAlignment {
            get { return GetActualAlignment(HorizontalOptions, ActualHorizontalExpandMode); }
        }
        bool VerticalExpand {
            get { return ActualVerticalExpandMode != ExpandMode.None; }
        }
        bool HorizontalExpand {
            get { return ActualHorizontalExpandMode != ExpandMode.None; }
        }
        #endregion
        #region .ctors
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            Commands = new DXExpanderCommands(this);
        }
        /// <summary>
        /// Clipping is needed because ArrangeCore gives the content its full size even when the
        /// expander's bounds are smaller.
        /// </summary>
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            IsClippedToBounds = true;
        }
        /// <summary>
        /// Stops a running expand animation so it does not keep writing ExpandProgress after the
        /// view is unloaded.
        /// </summary>
        protected override void OnUnloaded(object sender, EventArgs e) {
            base.OnUnloaded(sender, e);
            StopAnimation();
        }
        #endregion
        #region IsExpanded
        /// <summary>
        /// OnIsExpandedChanged runs synchronously inside the IsExpanded setter, so it sees the
        /// temporary flag; the flag is restored to true afterwards. If the value does not change,
        /// no callback runs and only the flag is reset.
        /// </summary>
        public void SetIsExpanded(bool value, bool useAnimation = true) {
            allowAnimation = useAnimation;
            IsExpanded = value;
            allowAnimation = true;
        }
        void OnIsExpandedChanged() {
            // Before the first measure pass, duration is forced to 0, so the progress jumps
            // straight to the new state.
            ExpandCollapse(IsExpanded, allowAnimation && IsFirstMeasurePassed);
        }
        void ExpandCollapse(bool expand, bool useAnimation) {
            // Already at the target end: nothing is animated and any running animation is left
            // alone.
            bool isAtEdge = (expand && ExpandProgress == 1) || (!expand && ExpandProgress == 0);
            if(isAtEdge)
                return;
            StopAnimation();
            var start = ExpandProgress;
            var end = expand ? 1 : 0;
            // Duration scales with the distance still to travel. For example, with 250 ms,
            // collapsing from progress 0.4 takes 0.4 × 250 = 100 ms, and expanding from 0.4 takes
            // 0.6 × 250 = 150 ms.
            var duration = (uint)((expand ? (1.0 - start) : start) * AnimationDuration.TotalMilliseconds);
            if(!useAnimation) {
                duration = 0;
            }
            // The animation is named after IsExpanded so StopAnimation can abort it by that name.
            // On every 16 ms tick it writes ExpandProgress, interpolated from start to end by the
            // animation fraction x.
            DXVisualStateConnector.Animate(this, nameof(IsExpanded),
                (x) => ExpandProgress = DXVisualStateConnector.Interpolate(start, end, x),
                16, duration, AnimationEasing);
        }
        void StopAnimation() {
            this.AbortAnimation(nameof(IsExpanded));
        }
        /// <summary>
        /// A new progress value changes the desired size, so measure is invalidated. Visibility is
        /// restored as soon as progress leaves 0, because AfterMeasureCore hides the view at 0 when
        /// HideOnCollapsed is set.
        /// </summary>
        void OnExpandProgressChanged() {
            InvalidateMeasure(false);
            if(HideOnCollapsed && ExpandProgress > 0) {
                IsVisible = true;
            }
        }
        #endregion
        protected override void BeforeMeasureCore() {
            // On the first measure with a startup animation, progress starts at the opposite
            // state, and AfterMeasureCore then animates it back to the real state.
            if(!IsFirstMeasurePassed && AllowStartupAnimation) {
                ExpandProgress = !IsExpanded ? 1 : 0;
            }
            if(AllowOpacityAnimation) {
                double o1 = CollapsedOpacity;
                double o2 = ExpandedOpacity;
                // Opacity moves linearly between the two opacities, clamped to 0..1. For example,
                // with 0.2 and 0.8 at progress 0.5, it is 0.6 × 0.5 + 0.2 = 0.5.
                double min = Math.Max(0, Math.Min(o1, o2));
                double max = Math.Min(1, Math.Max(o1, o2));
                Opacity = (max - min) * ExpandProgress + min;
            }
        }
        protected override void AfterMeasureCore() {
            if(!IsFirstMeasurePassed && AllowStartupAnimation) {
                // Deferred through the Dispatcher so the animation starts after the current
                // measure pass instead of inside it.
                Dispatcher.Dispatch(() => {
                    ExpandCollapse(IsExpanded, true);
                });
            }
            // Hiding is also dispatched rather than done during measure. OnExpandProgressChanged
            // makes the view visible again once progress rises.
            if(HideOnCollapsed && ExpandProgress <= 0 && IsVisible) {
                Dispatcher.Dispatch(() => {
                    IsVisible = false;
                });
            }
        }
        #region layout
        /// <summary>
        /// contentDesiredSize is the content's full clamped size, and currentDesiredSize is the
        /// interpolated size last returned. Both persist between passes and are read by ArrangeCore
        /// and by the next MeasureCore.
        /// </summary>
        Size contentDesiredSize;
        Size currentDesiredSize;
        protected override Size MeasureCore(Size s) {
            var w = s.Width;
            var h = s.Height;
            GetContentMinMaxSize(out var minSize, out var maxSize);
            var vertExp = VerticalExpand;
            var horzExp = HorizontalExpand;
            var ep = ExpandProgress;
            var strContent = StretchContent;
            // While animating, the parent may pass back the shrunken height returned earlier. In
            // that case the content is measured at its full height instead. For example, content
            // 200 at progress 0.5 returns 100, so the next pass with h 100 measures at 200.
            if(vertExp && ep < 1 && AreEqual(h, currentDesiredSize.Height) && contentDesiredSize.Height > currentDesiredSize.Height)
                h = contentDesiredSize.Height; // prevent shrink with 'height' or combination of 'height+min'
            if(horzExp && ep < 1 && AreEqual(w, currentDesiredSize.Width) && contentDesiredSize.Width > currentDesiredSize.Width)
                w = contentDesiredSize.Width; // prevent shrink with 'width' or combination of 'width+min'
            contentDesiredSize = base.MeasureCore(new Size(w, h)); // layout content
            // With StretchContent on an expanding axis, the content is at least as large as a
            // finite constraint; an infinite constraint is left unused.
            if(vertExp && strContent && !double.IsPositiveInfinity(h))
                contentDesiredSize.Height = Math.Max(contentDesiredSize.Height, h);
            if(horzExp && strContent && !double.IsPositiveInfinity(w))
                contentDesiredSize.Width = Math.Max(contentDesiredSize.Width, w);
            // The full content size is clamped to the request limits from GetContentMinMaxSize,
            // applying the minimum first and then the maximum when it is finite.
            contentDesiredSize.Width = Math.Max(minSize.Width, contentDesiredSize.Width);
            contentDesiredSize.Height = Math.Max(minSize.Height, contentDesiredSize.Height);
            if(!double.IsPositiveInfinity(maxSize.Width))
                contentDesiredSize.Width = Math.Min(maxSize.Width, contentDesiredSize.Width);
            if(!double.IsPositiveInfinity(maxSize.Height))
                contentDesiredSize.Height = Math.Min(maxSize.Height, contentDesiredSize.Height);
            double minW = contentDesiredSize.Width;
            double minH = contentDesiredSize.Height;
            if(horzExp) {
                // The returned size grows from the minimum to the full size with progress. For
                // example, content height 200, minimum 20 and progress 0.25 give 180 × 0.25 + 20 =
                // 65.
                minW = (minW - minSize.Width) * ep + minSize.Width;
            }
            if(vertExp) {
                minH = (minH - minSize.Height) * ep + minSize.Height;
            }
            currentDesiredSize = new Size(minW, minH);
            return currentDesiredSize;
        }
        protected override void ArrangeCore(Rect bounds) {
            var x = bounds.X; var y = bounds.Y; var w = bounds.Width; var h = bounds.Height;
            if(VerticalExpand) {
                // If the slot is larger than the content, the content simply takes the whole slot.
                if(bounds.Height > contentDesiredSize.Height) {
                    y = bounds.Y; h = bounds.Height;
                } else {
                    h = contentDesiredSize.Height;
                    // Otherwise the content keeps its full height and is shifted so the chosen
                    // edge stays visible. With bounds height 65 and content 200, FromEndToStart
                    // moves y up by 135 and FromCenter by 67.5. With the default vertical mode,
                    // VerticalExpandMode is None, no case matches, and y stays at bounds.Y.
                    switch(VerticalExpandMode) {
                        case ExpandMode.FromStartToEnd: y = bounds.Y; break;
                        case ExpandMode.FromEndToStart: y = bounds.Y - (h - bounds.Height); break;
                        case ExpandMode.FromCenter: y = bounds.Y - (h - bounds.Height) / 2; break;
                    }
                }
            }
            if(HorizontalExpand) {
                if(bounds.Width > contentDesiredSize.Width) {
                    x = bounds.X; w = bounds.Width;
                } else {
                    w = contentDesiredSize.Width;
                    // Horizontal counterpart of the vertical offsets above; the width overflow is
                    // split in the same way.
                    switch(HorizontalExpandMode) {
                        case ExpandMode.FromStartToEnd: x = bounds.X; break;
                        case ExpandMode.FromEndToStart: x = bounds.X - (w - bounds.Width); break;
                        case ExpandMode.FromCenter: x = bounds.X - (w - bounds.Width) / 2; break;
                    }
                }
            }
            var location = new Point(x, y);
            var size = new Size(w, h);
            var r = new Rect(location, size);
            base.ArrangeCore(r);
        }
        /// <summary>
        /// Converts the minimum and maximum requests to content space by subtracting borders and
        /// paddings, each taken through Max(0). A non-positive request means no limit: a minimum of
        /// 0 or a maximum of infinity. For example, MinimumHeightRequest 50 with a border of 1 and
        /// padding of 4 on each side gives 50 − 2 − 8 = 40.
        /// </summary>
        void GetContentMinMaxSize(out Size minSize, out Size maxSize) {
            Thickness contentBorders = CoreBorderThickness.Max(0);
            Thickness contentPaddings = CorePadding.Max(0);
            var mw = base.MinimumWidthRequest;
            var mh = base.MinimumHeightRequest;
            var mwm = base.MaximumWidthRequest;
            var mhm = base.MaximumHeightRequest;
            minSize = new Size();
            maxSize = new Size();
            minSize.Width = mw > 0 ? Math.Max(0, mw - contentBorders.HorizontalThickness - contentPaddings.HorizontalThickness) : 0;
            minSize.Height = mh > 0 ? Math.Max(0, mh - contentBorders.VerticalThickness - contentPaddings.VerticalThickness) : 0;
            maxSize.Width = mwm > 0 ? Math.Max(0, mwm - contentBorders.HorizontalThickness - contentPaddings.HorizontalThickness) : double.PositiveInfinity;
            maxSize.Height = mhm > 0 ? Math.Max(0, mhm - contentBorders.VerticalThickness - contentPaddings.VerticalThickness) : double.PositiveInfinity;
        }
        /// <summary>
        /// Uses a tolerance of 1e-6 so a height that was returned earlier and passed back still
        /// matches despite rounding.
        /// </summary>
        bool AreEqual(double x1, double x2) {
            return Math.Abs(x1 - x2) < 0.000001;
        }
        LayoutAlignment GetActualAlignment(LayoutOptions layoutOptions, ExpandMode expandMode) {
            var a = layoutOptions.Alignment;
            if(a == LayoutAlignment.Fill && expandMode != ExpandMode.None)
                a = LayoutAlignment.Start;
            return a;
        }
        #endregion
        #region IView (hidden)
        /// <summary>
        /// Explicit IView members, so the platform layout uses the adjusted alignments that turn
        /// Fill into Start on expanding axes.
        /// </summary>
        Microsoft.Maui.Primitives.LayoutAlignment IView.VerticalLayoutAlignment => ToCoreLayoutAlignment(ActualVerticalAlignment);
        Microsoft.Maui.Primitives.LayoutAlignment IView.HorizontalLayoutAlignment => ToCoreLayoutAlignment(ActualHorizontalAlignment);
        Microsoft.Maui.Primitives.LayoutAlignment ToCoreLayoutAlignment(Microsoft.Maui.Controls.LayoutAlignment v) {
            switch(v) {
                case Microsoft.Maui.Controls.LayoutAlignment.Start: return Microsoft.Maui.Primitives.LayoutAlignment.Start;
                case Microsoft.Maui.Controls.LayoutAlignment.Center: return Microsoft.Maui.Primitives.LayoutAlignment.Center;
                case Microsoft.Maui.Controls.LayoutAlignment.End: return Microsoft.Maui.Primitives.LayoutAlignment.End;
                case Microsoft.Maui.Controls.LayoutAlignment.Fill: return Microsoft.Maui.Primitives.LayoutAlignment.Fill;
            }
            // Any value not matched above falls back to Start.
            return Microsoft.Maui.Primitives.LayoutAlignment.Start;
        }
        #endregion
        #region test-support
        /// <summary>
        /// Internal access to the private ExpandProgress setter, so progress can be set directly
        /// without running an animation.
        /// </summary>
        internal double TestExpandProgress {
            get => ExpandProgress;
            set => ExpandProgress = value;
        }
        #endregion
    }
}
