/*
 * Implements a two-thumb slider whose StartValue and EndValue select a sub-range of
 * MinValue..MaxValue. Bindable properties feed change callbacks. These correct each value against
 * the bounds and against the other value, update the tooltip and tickmark colors, raise the
 * value-changed event, and animate the thumb unless a drag is in progress. Layout splits the track
 * into three pieces around the two thumbs: MeasureCore measures them, and ArrangeCore positions
 * them from the current or animated values. Tap and pan handlers choose which thumb a gesture
 * drives, remember the grab offset and push new values through the same properties. OnBeforeCtor
 * creates the child views, and OnAfterCtor configures and attaches them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Each value's change callback re-corrects the other value using itself as a bound, so the
    /// start/end relationship is enforced by the callbacks rather than by the setters.
    /// </summary>
    public class DXRangeSlider : DXSliderBase {
        public static readonly BindableProperty StartValueProperty;
        public static readonly BindableProperty EndValueProperty;
        public static readonly BindableProperty StartTooltipShowModeProperty;
        public static readonly BindableProperty EndTooltipShowModeProperty;
        public static readonly BindableProperty StartTooltipDisplayFormatProperty;
        public static readonly BindableProperty EndTooltipDisplayFormatProperty;
        public static readonly BindableProperty StartThumbAppearanceProperty;
        public static readonly BindableProperty EndThumbAppearanceProperty;
        public static readonly BindableProperty StartTooltipAppearanceProperty;
        public static readonly BindableProperty EndTooltipAppearanceProperty;
        /// <summary>
        /// Registers the bindable properties once per type. Both value properties are two-way, so
        /// bindings receive values changed by taps and drags. The paired appearance properties
        /// share one callback per kind, so changing either the start or the end appearance restyles
        /// both thumbs or both tooltips.
        /// </summary>
        static DXRangeSlider() {
            var registrar = new BPRegistrar<DXRangeSlider>();
            // The defaults give a 0 to 100 selection. The old value is passed to the callback so
            // the thumb can animate from it.
            StartValueProperty = registrar.Create("StartValue", 0d, (x, ov, _) => x.OnStartValueChanged(ov), propertyBindingMode: BindingMode.TwoWay);
            EndValueProperty = registrar.Create("EndValue", 100d, (x, ov, _) => x.OnEndValueChanged(ov), propertyBindingMode: BindingMode.TwoWay);
            StartTooltipShowModeProperty = registrar.Create("StartTooltipShowMode", SliderTooltipShowMode.OnDrag, (x, _, _) => x.OnStartTooltipShowModeChanged(), propertyBindingMode: BindingMode.OneWay);
            EndTooltipShowModeProperty = registrar.Create("EndTooltipShowMode", SliderTooltipShowMode.OnDrag, (x, _, _) => x.OnEndTooltipShowModeChanged(), propertyBindingMode: BindingMode.OneWay);
            // N1 is the standard .NET numeric format with one decimal place and group separators,
            // so 1234.56 shows as 1,234.6 under an en-US culture.
            StartTooltipDisplayFormatProperty = registrar.Create("StartTooltipDisplayFormat", "N1", (x, _, _) => x.OnStartTooltipDisplayFormatChanged(), propertyBindingMode: BindingMode.OneWay);
            EndTooltipDisplayFormatProperty = registrar.Create("EndTooltipDisplayFormat", "N1", (x, _, _) => x.OnEndTooltipDisplayFormatChanged(), propertyBindingMode: BindingMode.OneWay);
            // The null defaults are replaced with new instances in OnAfterCtor, so each slider
            // that was given no appearance gets its own object.
            StartThumbAppearanceProperty = registrar.Create("StartThumbAppearance", (DXSliderThumbAppearance)null, (x, ov, nv) => x.OnThumbAppearanceChanged(ov, nv), propertyBindingMode: BindingMode.OneWay);
            EndThumbAppearanceProperty = registrar.Create("EndThumbAppearance", (DXSliderThumbAppearance)null, (x, ov, nv) => x.OnThumbAppearanceChanged(ov, nv), propertyBindingMode: BindingMode.OneWay);
            StartTooltipAppearanceProperty = registrar.Create("StartTooltipAppearance", (DXSliderTooltipAppearance)null, (x, ov, nv) => x.OnTooltipAppearanceChanged(ov, nv), propertyBindingMode: BindingMode.OneWay);
            EndTooltipAppearanceProperty = registrar.Create("EndTooltipAppearance", (DXSliderTooltipAppearance)null, (x, ov, nv) => x.OnTooltipAppearanceChanged(ov, nv), propertyBindingMode: BindingMode.OneWay);
        }
        public double StartValue {
            get { return (double)GetValue(StartValueProperty); }
            set { SetValue(StartValueProperty, value); }
        }
        public double EndValue {
            get { return (double)GetValue(EndValueProperty); }
            set { SetValue(EndValueProperty, value); }
        }
        public SliderTooltipShowMode StartTooltipShowMode {
            get { return (SliderTooltipShowMode)GetValue(StartTooltipShowModeProperty); }
            set { SetValue(StartTooltipShowModeProperty, value); }
        }
        public SliderTooltipShowMode EndTooltipShowMode {
            get { return (SliderTooltipShowMode)GetValue(EndTooltipShowModeProperty); }
            set { SetValue(EndTooltipShowModeProperty, value); }
        }
        public string StartTooltipDisplayFormat {
            get { return (string)GetValue(StartTooltipDisplayFormatProperty); }
            set { SetValue(StartTooltipDisplayFormatProperty, value); }
        }
        public string EndTooltipDisplayFormat {
            get { return (string)GetValue(EndTooltipDisplayFormatProperty); }
            set { SetValue(EndTooltipDisplayFormatProperty, value); }
        }
        public DXSliderThumbAppearance StartThumbAppearance {
            get { return (DXSliderThumbAppearance)GetValue(StartThumbAppearanceProperty); }
            set { SetValue(StartThumbAppearanceProperty, value); }
        }
        public DXSliderThumbAppearance EndThumbAppearance {
            get { return (DXSliderThumbAppearance)GetValue(EndThumbAppearanceProperty); }
            set { SetValue(EndThumbAppearanceProperty, value); }
        }
        public DXSliderTooltipAppearance StartTooltipAppearance {
            get { return (DXSliderTooltipAppearance)GetValue(StartTooltipAppearanceProperty); }
            set { SetValue(StartTooltipAppearanceProperty, value); }
        }
        public DXSliderTooltipAppearance EndTooltipAppearance {
            get { return (DXSliderTooltipAppearance)GetValue(EndTooltipAppearanceProperty); }
            set { SetValue(EndTooltipAppearanceProperty, value); }
        }

        /// <summary>
        /// Each border is handed to its thumb's constructor. ArrangeCore places it as a strip
        /// spanning the control across the thumb's row (horizontal) or column (vertical).
        /// </summary>
        DXBorder startTooltipPopupBasis;
        DXBorder endTooltipPopupBasis;
        /// <summary>
        /// Track pieces: startTrack runs from the beginning to the start thumb, activeTrack lies
        /// between the thumbs, and endTrack runs from the end thumb to the far end.
        /// </summary>
        DXSliderTrack startTrack;
        DXSliderTrack activeTrack;
        DXSliderTrack endTrack;
        DXSliderThumb startThumb;
        DXSliderThumb endThumb;
        /// <summary>
        /// The thumb that the current tap or pan drives. OnTapPressed sets it and OnPan reads it.
        /// </summary>
        DXSliderThumb gestureThumb;
        /// <summary>
        /// The distance along the orientation axis from the touch point to the grabbed thumb's
        /// value position. It is added to every pan position so the thumb keeps its offset under
        /// the finger. It is zero when the tap landed on the track.
        /// </summary>
        double tapShift;
        /// <summary>
        /// True from a pan's Started/Running events until its Completed/Canceled event. It
        /// suppresses value animation and makes OnTapReleased leave the release to OnPan.
        /// </summary>
        bool isPan;
        /// <summary>
        /// While an animation's CurrentValue is non-null, layout and tickmark colors use it instead
        /// of the property value.
        /// </summary>
        DXSliderAnimation startValueAnimation;
        DXSliderAnimation endValueAnimation;

        public DXRangeSlider() {
        }

        /// <summary>
        /// Creates every child and both animations and hooks the gesture events. Several methods
        /// below check these fields for null so they can be called before this method has run.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            startTooltipPopupBasis = new DXBorder();
            endTooltipPopupBasis = new DXBorder();
            startTrack = new DXSliderTrack(false, true, false);
            activeTrack = new DXSliderTrack(true, false, false);
            endTrack = new DXSliderTrack(false, false, true);
            startThumb = new DXSliderThumb(startTooltipPopupBasis);
            endThumb = new DXSliderThumb(endTooltipPopupBasis);
            startValueAnimation = CreateValueAnimation("StartValue");
            endValueAnimation = CreateValueAnimation("EndValue");
            TapPressed += OnTapPressed;
            Pan += OnPan;
            TapReleased += OnTapReleased;
        }
        /// <summary>
        /// Fills any appearance property that is still null with a new instance. It then pushes the
        /// appearances, values, show modes and formats into the children before attaching them.
        /// </summary>
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            if(StartThumbAppearance == null)
                MauiReflection.Element.SetValueFromRenderer(this, StartThumbAppearanceProperty, new DXSliderThumbAppearance());
            if(EndThumbAppearance == null)
                MauiReflection.Element.SetValueFromRenderer(this, EndThumbAppearanceProperty, new DXSliderThumbAppearance());
            if(StartTooltipAppearance == null)
                MauiReflection.Element.SetValueFromRenderer(this, StartTooltipAppearanceProperty, new DXSliderTooltipAppearance());
            if(EndTooltipAppearance == null)
                MauiReflection.Element.SetValueFromRenderer(this, EndTooltipAppearanceProperty, new DXSliderTooltipAppearance());
            SetupTrack(startTrack);
            SetupTrack(activeTrack);
            SetupTrack(endTrack);
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
            SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
            SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
            UpdateStartTooltipValue(StartValue);
            UpdateEndTooltipValue(EndValue);
            UpdateStartTooltipShowMode();
            UpdateEndTooltipShowMode();
            UpdateStartTooltipDisplayFormat();
            UpdateEndTooltipDisplayFormat();
            // The tooltip strips are added first and the thumbs last. Tickmarks are added
            // separately by RebuildTickmarks.
            VisualChildrenCore.Add(startTooltipPopupBasis);
            VisualChildrenCore.Add(endTooltipPopupBasis);
            VisualChildrenCore.Add(startTrack);
            VisualChildrenCore.Add(activeTrack);
            VisualChildrenCore.Add(endTrack);
            VisualChildrenCore.Add(startThumb);
            VisualChildrenCore.Add(endThumb);
        }
        /// <summary>
        /// These expose the internal children and animations to derived and same-assembly code.
        /// Tracks and thumbs are typed here as DXBorder.
        /// </summary>
        protected internal DXBorder StartTooltipPopupBasis {
            get { return startTooltipPopupBasis; }
        }
        protected internal DXBorder EndTooltipPopupBasis {
            get { return endTooltipPopupBasis; }
        }
        protected internal DXBorder StartTrack {
            get { return startTrack; }
        }
        protected internal DXBorder ActiveTrack {
            get { return activeTrack; }
        }
        protected internal DXBorder EndTrack {
            get { return endTrack; }
        }
        protected internal DXBorder StartThumb {
            get { return startThumb; }
        }
        protected internal DXBorder EndThumb {
            get { return endThumb; }
        }
        protected internal DXSliderAnimation StartValueAnimation {
            get { return startValueAnimation; }
        }
        protected internal DXSliderAnimation EndValueAnimation {
            get { return endValueAnimation; }
        }
        /// <summary>
        /// Along the orientation axis, the desired length is only the largest of two track caps, a
        /// tickmark and either thumb, so it does not depend on the value range. Across the axis, it
        /// is the thickest of the start track, a tickmark and the thumbs. Example, horizontal, with
        /// CapLength 4, 20x20 thumbs, a 4-high track and 2x8 tickmarks: width is max(8, 2, 20, 20)
        /// = 20 and height is max(4, 8, 20, 20) = 20.
        /// </summary>
        protected override Size MeasureCore(Size s) {
            MeasureChild(startTooltipPopupBasis, s, false);
            MeasureChild(endTooltipPopupBasis, s, false);
            Size startTrackDs = MeasureChild(StartTrack, s, false);
            MeasureChild(ActiveTrack, s, false);
            MeasureChild(EndTrack, s, false);
            Size tickmarkDs = Size.Zero;
            // Every tickmark is measured, but only the first one's size enters the result.
            if(Tickmarks.Count > 0) {
                foreach(DXBorder tickmark in Tickmarks)
                    MeasureChild(tickmark, s, false);
                tickmarkDs = MeasureChild(Tickmarks[0], s, false);
            }
            Size startThumbDs = MeasureChild(startThumb, s, false);
            Size endThumbDs = MeasureChild(endThumb, s, false);
            double width;
            double height;
            if(Orientation == StackOrientation.Horizontal) {
                width = new List<double> { 2 * TrackAppearance.CapLength, tickmarkDs.Width, startThumbDs.Width, endThumbDs.Width }.Max();
                height = new List<double> { startTrackDs.Height, tickmarkDs.Height, startThumbDs.Height, endThumbDs.Height }.Max();
            } else {
                width = new List<double> { startTrackDs.Width, tickmarkDs.Width, startThumbDs.Width, endThumbDs.Width }.Max();
                height = new List<double> { 2 * TrackAppearance.CapLength, tickmarkDs.Height, startThumbDs.Height, endThumbDs.Height }.Max();
            }
            return new Size(width, height);
        }
        /// <summary>
        /// Places the three track pieces so that each stops SideMargin short of the neighbouring
        /// thumb's edge. The outer pieces reach CapLength beyond the work area.
        /// WorkAreaAbsoluteStart and WorkAreaLength are assigned before GetTrackLengthForValue is
        /// called in each branch.
        /// </summary>
        protected override void ArrangeCore(Rect bounds) {
            Point startTrackOrigin;
            Point activeTrackOrigin;
            Point endTrackOrigin;
            Size startTrackDs = GetDesiredSize(StartTrack, true);
            Size activeTrackDs = GetDesiredSize(ActiveTrack, true);
            Size endTrackDs = GetDesiredSize(EndTrack, true);
            Size startThumbDs = GetDesiredSize(startThumb, true);
            Size endThumbDs = GetDesiredSize(endThumb, true);
            double trackCapLength = TrackAppearance.CapLength;
            double startThumbHalfWidth = startThumbDs.Width / 2;
            double startThumbHalfHeight = startThumbDs.Height / 2;
            double endThumbHalfWidth = endThumbDs.Width / 2;
            double endThumbHalfHeight = endThumbDs.Height / 2;
            double startThumbSideMargin = StartThumbAppearance.SideMargin;
            double endThumbSideMargin = EndThumbAppearance.SideMargin;
            double startThumbCenter;
            double endThumbCenter;
            double startTrackLength;
            double activeTrackLength;
            Point startThumbOrigin;
            Point endThumbOrigin;
            Point tooltipOrigin;
            Point endTooltipOrigin;
            Size tooltipSize;
            Size endTooltipSize;
            if(Orientation == StackOrientation.Horizontal) {
                // Example: bounds X 0 and width 200, CapLength 4, 20-wide thumbs and SideMargin 2.
                // Both centres are max(4, 10) = 10, so the work area starts at 10 and is 180 long.
                startThumbCenter = Math.Max(trackCapLength, startThumbHalfWidth);
                endThumbCenter = Math.Max(trackCapLength, endThumbHalfWidth);
                WorkAreaAbsoluteStart = bounds.X + startThumbCenter;
                WorkAreaLength = bounds.Width - startThumbCenter - endThumbCenter;
                // The animated value wins while an animation runs, so the thumbs slide rather than
                // jump. If these calls return 36 and 144, the thumb centres sit at 46 and 154.
                startTrackLength = GetTrackLengthForValue(startValueAnimation.CurrentValue ?? StartValue);
                activeTrackLength = GetTrackLengthForValue(endValueAnimation.CurrentValue ?? EndValue);
                startTrackOrigin = new Point(WorkAreaAbsoluteStart - trackCapLength, bounds.Y + bounds.Height / 2 - startTrackDs.Height / 2);
                // Continuing the example: the start track starts at x 6 with width 4 + 36 - 2 - 10
                // = 28. It ends at 34, two units before the start thumb's left edge at 36.
                startTrackDs.Width = trackCapLength + startTrackLength - startThumbSideMargin - startThumbHalfWidth;
                activeTrackOrigin = new Point(WorkAreaAbsoluteStart + startTrackLength + startThumbHalfWidth + startThumbSideMargin, startTrackOrigin.Y);
                // The active track starts at 10 + 36 + 10 + 2 = 58 with width 144 - 36 - 10 - 2 -
                // 10 - 2 = 84. It ends at 142, two units before the end thumb's left edge at 144.
                activeTrackDs.Width = activeTrackLength - startTrackLength - startThumbHalfWidth - startThumbSideMargin - endThumbHalfWidth - endThumbSideMargin;
                endTrackOrigin = new Point(WorkAreaAbsoluteStart + activeTrackLength + endThumbHalfWidth + endThumbSideMargin, startTrackOrigin.Y);
                // The end track starts at 10 + 144 + 10 + 2 = 166 with width 180 - 144 - 10 - 2 +
                // 4 = 28. It ends at 194, which is CapLength past the work area end at 190.
                endTrackDs.Width = WorkAreaLength - activeTrackLength - endThumbHalfWidth - endThumbSideMargin + trackCapLength;
                startThumbOrigin = new Point(WorkAreaAbsoluteStart + startTrackLength - startThumbHalfWidth, bounds.Y + bounds.Height / 2 - startThumbHalfHeight);
                endThumbOrigin = new Point(WorkAreaAbsoluteStart + activeTrackLength - endThumbHalfWidth, bounds.Y + bounds.Height / 2 - endThumbHalfHeight);
                // The tooltip strips use the control's own Width, not bounds.Width, and share the
                // thumb's row and height.
                tooltipOrigin = new Point(0, startThumbOrigin.Y);
                tooltipSize = new Size(Width, startThumbDs.Height);
                endTooltipOrigin = new Point(0, endThumbOrigin.Y);
                endTooltipSize = new Size(Width, endThumbDs.Height);
            } else {
                // Vertical layout runs bottom to top. The work area starts at the bottom inset and
                // positions subtract track lengths from it, so larger values sit higher and the
                // end track starts CapLength above the work area's top.
                startThumbCenter = Math.Max(trackCapLength, startThumbHalfHeight);
                endThumbCenter = Math.Max(trackCapLength, endThumbHalfHeight);
                WorkAreaAbsoluteStart = bounds.Y + bounds.Height - startThumbCenter;
                WorkAreaLength = bounds.Height - startThumbCenter - endThumbCenter;
                startTrackLength = GetTrackLengthForValue(startValueAnimation.CurrentValue ?? StartValue);
                activeTrackLength = GetTrackLengthForValue(endValueAnimation.CurrentValue ?? EndValue);
                startTrackOrigin = new Point(bounds.X + bounds.Width / 2 - startTrackDs.Width / 2, WorkAreaAbsoluteStart - startTrackLength + startThumbHalfHeight + startThumbSideMargin);
                startTrackDs.Height = startTrackLength - startThumbHalfHeight - startThumbSideMargin + trackCapLength;
                activeTrackOrigin = new Point(startTrackOrigin.X, WorkAreaAbsoluteStart - activeTrackLength + endThumbHalfHeight + endThumbSideMargin);
                activeTrackDs.Height = activeTrackLength - startTrackLength - startThumbHalfHeight - startThumbSideMargin - endThumbHalfHeight - endThumbSideMargin;
                endTrackOrigin = new Point(startTrackOrigin.X, WorkAreaAbsoluteStart - WorkAreaLength - trackCapLength);
                endTrackDs.Height = WorkAreaLength - activeTrackLength - endThumbHalfHeight - endThumbSideMargin + trackCapLength;
                startThumbOrigin = new Point(bounds.X + bounds.Width / 2 - startThumbHalfWidth, WorkAreaAbsoluteStart - startTrackLength - startThumbHalfHeight);
                endThumbOrigin = new Point(bounds.X + bounds.Width / 2 - endThumbHalfWidth, WorkAreaAbsoluteStart - activeTrackLength - endThumbHalfHeight);
                tooltipOrigin = new Point(startThumbOrigin.X, 0);
                tooltipSize = new Size(startThumbDs.Width, Height);
                endTooltipOrigin = new Point(endThumbOrigin.X, 0);
                endTooltipSize = new Size(endThumbDs.Width, Height);
            }
            // Tickmarks are arranged after the tracks and before the thumbs.
            ArrangeChild(startTooltipPopupBasis, new Rect(tooltipOrigin, tooltipSize), false);
            ArrangeChild(endTooltipPopupBasis, new Rect(endTooltipOrigin, endTooltipSize), false);
            ArrangeChild(StartTrack, new Rect(startTrackOrigin, startTrackDs), false);
            ArrangeChild(ActiveTrack, new Rect(activeTrackOrigin, activeTrackDs), false);
            ArrangeChild(EndTrack, new Rect(endTrackOrigin, endTrackDs), false);
            ArrangeTickmarks(bounds);
            ArrangeChild(startThumb, new Rect(startThumbOrigin, startThumbDs), false);
            ArrangeChild(endThumb, new Rect(endThumbOrigin, endThumbDs), false);
        }
        /// <summary>
        /// Changing the enabled state restyles all three track pieces and both thumbs.
        /// </summary>
        protected override void OnIsEnabledChanged() {
            base.OnIsEnabledChanged();
            SetupTrack(startTrack);
            SetupTrack(activeTrack);
            SetupTrack(endTrack);
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
        }
        /// <summary>
        /// Tooltips are restyled too, and measure is invalidated because the layout axis changes.
        /// </summary>
        protected override void OnOrientationChanged() {
            base.OnOrientationChanged();
            SetupTrack(startTrack);
            SetupTrack(activeTrack);
            SetupTrack(endTrack);
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
            SetupTooltip(startThumb?.Tooltip, StartTooltipAppearance);
            SetupTooltip(endThumb?.Tooltip, EndTooltipAppearance);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Both animations are created together in OnBeforeCtor, so checking one covers both. The
        /// duration is truncated to whole milliseconds, so 250.9 ms becomes 250.
        /// </summary>
        protected override void OnAnimationDurationChanged() {
            base.OnAnimationDurationChanged();
            if(startValueAnimation != null) {
                startValueAnimation.Length = (uint)AnimationDuration.TotalMilliseconds;
                endValueAnimation.Length = (uint)AnimationDuration.TotalMilliseconds;
            }
        }
        protected override void OnAnimationEasingChanged() {
            base.OnAnimationEasingChanged();
            if(startValueAnimation != null) {
                startValueAnimation.Easing = AnimationEasing;
                endValueAnimation.Easing = AnimationEasing;
            }
        }
        /// <summary>
        /// Both a property change inside the current track appearance and a replaced appearance
        /// restyle all three pieces and remeasure, since CapLength and track size feed the layout.
        /// </summary>
        protected override void OnTrackAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.OnTrackAppearancePropertyChanged(sender, e);
            SetupTrack(startTrack);
            SetupTrack(activeTrack);
            SetupTrack(endTrack);
            InvalidateMeasure(false);
        }
        protected override void OnTrackAppearanceChanged(DXSliderTrackAppearance oldValue, DXSliderTrackAppearance newValue) {
            base.OnTrackAppearanceChanged(oldValue, newValue);
            SetupTrack(startTrack);
            SetupTrack(activeTrack);
            SetupTrack(endTrack);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Re-corrects both values against the new bounds. Each assignment that changes a value
        /// runs its own callback, which also re-corrects the other value.
        /// </summary>
        protected override void OnMinValueChanged() {
            base.OnMinValueChanged();
            StartValue = CorrectValue(StartValue, MinValue, MaxValue);
            EndValue = CorrectValue(EndValue, MinValue, MaxValue);
        }
        protected override void OnMaxValueChanged() {
            base.OnMaxValueChanged();
            StartValue = CorrectValue(StartValue, MinValue, MaxValue);
            EndValue = CorrectValue(EndValue, MinValue, MaxValue);
        }
        /// <summary>
        /// Corrects the new start against MinValue..MaxValue and writes it back if it differs,
        /// which re-enters this callback with the corrected value. EndValue is then re-corrected
        /// with the start as its lower bound. After that, tickmark colors, the tooltip and layout
        /// are updated and the value-changed event is raised. A change that also moves EndValue
        /// raises the event again from OnEndValueChanged.
        /// </summary>
        protected virtual void OnStartValueChanged(double oldValue) {
            double correctedStartValue = CorrectValue(StartValue, MinValue, MaxValue);
            if(StartValue != correctedStartValue)
                StartValue = correctedStartValue;
            EndValue = CorrectValue(EndValue, correctedStartValue, MaxValue);
            SetupTickmarksColor();
            UpdateStartTooltipValue(correctedStartValue);
            InvalidateMeasure(false);
            RaiseValueChanged();
            // During a pan the thumb follows the finger directly; taps and programmatic changes
            // animate from oldValue.
            if(!isPan)
                startValueAnimation?.Animate(oldValue, correctedStartValue);
        }
        /// <summary>
        /// Mirrors OnStartValueChanged, except that StartValue is re-corrected, with the corrected
        /// end as its upper bound, before EndValue is written back.
        /// </summary>
        protected virtual void OnEndValueChanged(double oldValue) {
            double correctedEndValue = CorrectValue(EndValue, MinValue, MaxValue);
            StartValue = CorrectValue(StartValue, MinValue, correctedEndValue);
            if(EndValue != correctedEndValue)
                EndValue = correctedEndValue;
            SetupTickmarksColor();
            UpdateEndTooltipValue(correctedEndValue);
            InvalidateMeasure(false);
            RaiseValueChanged();
            if(!isPan)
                endValueAnimation?.Animate(oldValue, correctedEndValue);
        }
        protected virtual void OnStartTooltipShowModeChanged() {
            UpdateStartTooltipShowMode();
        }
        protected virtual void OnEndTooltipShowModeChanged() {
            UpdateEndTooltipShowMode();
        }
        protected virtual void OnStartTooltipDisplayFormatChanged() {
            UpdateStartTooltipDisplayFormat();
        }
        protected virtual void OnEndTooltipDisplayFormatChanged() {
            UpdateEndTooltipDisplayFormat();
        }
        /// <summary>
        /// Shared by both thumb appearance properties, so oldValue and newValue may belong to
        /// either thumb, and both thumbs are restyled regardless. Unsubscribing the old object
        /// stops a detached appearance from restyling this slider.
        /// </summary>
        protected virtual void OnThumbAppearanceChanged(DXSliderThumbAppearance oldValue, DXSliderThumbAppearance newValue) {
            if(oldValue != null) {
                oldValue.PropertyChanged -= OnThumbAppearancePropertyChanged;
                LogicalChildrenCore.Remove(oldValue);
            }
            if(newValue != null) {
                newValue.PropertyChanged += OnThumbAppearancePropertyChanged;
                LogicalChildrenCore.Add(newValue);
            }
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Same bookkeeping as the thumb version, but only the tooltips are restyled and nothing is
        /// remeasured.
        /// </summary>
        protected virtual void OnTooltipAppearanceChanged(DXSliderTooltipAppearance oldValue, DXSliderTooltipAppearance newValue) {
            if(oldValue != null) {
                oldValue.PropertyChanged -= OnTooltipAppearancePropertyChanged;
                LogicalChildrenCore.Remove(oldValue);
            }
            if(newValue != null) {
                newValue.PropertyChanged += OnTooltipAppearancePropertyChanged;
                LogicalChildrenCore.Add(newValue);
            }
            SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
            SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
        }
        /// <summary>
        /// A theme change restyles every track piece, thumb and tooltip.
        /// </summary>
        protected override void OnThemeChanged() {
            base.OnThemeChanged();
            SetupTrack(startTrack);
            SetupTrack(activeTrack);
            SetupTrack(endTrack);
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
            SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
            SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
        }
        /// <summary>
        /// After the base rebuild, a step of zero adds one tickmark at MinValue to both the
        /// Tickmarks list and the visual children.
        /// </summary>
        protected override void RebuildTickmarks() {
            base.RebuildTickmarks();
            if(Tickmarks != null && TickmarkStep == 0) {
                DXSliderTickmark tickmark = new DXSliderTickmark(MinValue);
                Tickmarks.Add(tickmark);
                VisualChildrenCore.Add(tickmark);
            }
        }
        /// <summary>
        /// Passes true for each tickmark whose value lies inside the selected range, both ends
        /// included, using the animated values while they run. With start 20, end 60 and tickmarks
        /// at 0, 20, 40, 60 and 80, only 20, 40 and 60 get true.
        /// </summary>
        protected override void SetupTickmarksColor() {
            base.SetupTickmarksColor();
            if(Tickmarks != null)
                foreach(DXSliderTickmark tickmark in Tickmarks)
                    SetupTickmarkColor(tickmark, tickmark.Value >= (startValueAnimation?.CurrentValue ?? StartValue) &&
                        tickmark.Value <= (endValueAnimation?.CurrentValue ?? EndValue));
        }

        /// <summary>
        /// The null checks let these setters run before OnBeforeCtor has created the thumbs.
        /// </summary>
        void UpdateStartTooltipValue(double value) {
            if(startThumb != null)
                startThumb.Tooltip.Value = value;
        }
        void UpdateEndTooltipValue(double value) {
            if(endThumb != null)
                endThumb.Tooltip.Value = value;
        }
        void UpdateStartTooltipShowMode() {
            if(startThumb != null)
                startThumb.TooltipShowMode = StartTooltipShowMode;
        }
        void UpdateEndTooltipShowMode() {
            if(endThumb != null)
                endThumb.TooltipShowMode = EndTooltipShowMode;
        }
        void UpdateStartTooltipDisplayFormat() {
            if(startThumb != null)
                startThumb.Tooltip.DisplayFormat = StartTooltipDisplayFormat;
        }
        void UpdateEndTooltipDisplayFormat() {
            if(endThumb != null)
                endThumb.Tooltip.DisplayFormat = EndTooltipDisplayFormat;
        }
        /// <summary>
        /// Chooses the thumb for the gesture using only the coordinate along the orientation axis.
        /// The start thumb is tested first, so it wins where the two overlap.
        /// </summary>
        void OnTapPressed(object sender, DXTapEventArgs e) {
            double originPosition = Orientation == StackOrientation.Horizontal ? e.Position.X : e.Position.Y;
            if(IsPositionInThumb(originPosition, startThumb)) {
                gestureThumb = startThumb;
                // With the thumb's value at position 120 and a touch at 115, tapShift is 5. A
                // later pan at 140 then reads the value at 145, so the thumb keeps its offset
                // under the finger.
                tapShift = GetPositionByValue(StartValue) - originPosition;
            } else if(IsPositionInThumb(originPosition, endThumb)) {
                gestureThumb = endThumb;
                tapShift = GetPositionByValue(EndValue) - originPosition;
            } else {
                // A tap on the track moves the nearer thumb, and ties go to the start thumb. With
                // start 20 and end 60 the midpoint is 40, so a tap at 40 moves the start and one
                // at 41 moves the end. The move animates because isPan is false.
                double tapValue = GetValueByPosition(originPosition);
                if(tapValue <= StartValue + (EndValue - StartValue) / 2) {
                    gestureThumb = startThumb;
                    StartValue = CorrectValue(tapValue, MinValue, EndValue);
                } else {
                    gestureThumb = endThumb;
                    EndValue = CorrectValue(tapValue, StartValue, MaxValue);
                }
                tapShift = 0;
            }
            // Marks the chosen thumb pressed and restyles both thumbs so the pressed state is
            // applied.
            gestureThumb.IsPressed = true;
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Started and Running events move the gesture thumb; Completed and Canceled events release
        /// both thumbs.
        /// </summary>
        void OnPan(object sender, DXPanEventArgs e) {
            if(e.StatusType == GestureStatus.Started || e.StatusType == GestureStatus.Running) {
                // Set before the value assignment so the value callback skips animating.
                isPan = true;
                double originPosition = Orientation == StackOrientation.Horizontal ? e.Position.X : e.Position.Y;
                double panValue = GetValueByPosition(originPosition + tapShift);
                if(gestureThumb == startThumb) {
                    // Stops any animation left from the tap so its CurrentValue no longer drives
                    // the layout during the drag.
                    startValueAnimation.Stop();
                    startThumb.IsPressed = true;
                    SetupThumb(startThumb, StartThumbAppearance);
                    // The other thumb's current value is the bound here, as in OnTapPressed.
                    StartValue = CorrectValue(panValue, MinValue, EndValue);
                } else {
                    endValueAnimation.Stop();
                    endThumb.IsPressed = true;
                    SetupThumb(endThumb, EndThumbAppearance);
                    EndValue = CorrectValue(panValue, StartValue, MaxValue);
                }
            } else if(e.StatusType == GestureStatus.Completed || e.StatusType == GestureStatus.Canceled) {
                isPan = false;
                startThumb.IsPressed = false;
                endThumb.IsPressed = false;
                SetupThumb(startThumb, StartThumbAppearance);
                SetupThumb(endThumb, EndThumbAppearance);
                InvalidateMeasure(false);
            }
        }
        /// <summary>
        /// During a pan, the release is handled by the Completed/Canceled branch of OnPan.
        /// </summary>
        void OnTapReleased(object sender, DXTapEventArgs e) {
            if(!isPan) {
                startThumb.IsPressed = false;
                endThumb.IsPressed = false;
                SetupThumb(startThumb, StartThumbAppearance);
                SetupThumb(endThumb, EndThumbAppearance);
                InvalidateMeasure(false);
            }
        }
        /// <summary>
        /// A change to either thumb appearance restyles both thumbs and remeasures, since thumb
        /// sizes and SideMargin feed ArrangeCore.
        /// </summary>
        void OnThumbAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            SetupThumb(startThumb, StartThumbAppearance);
            SetupThumb(endThumb, EndThumbAppearance);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// A change to either tooltip appearance restyles both tooltips without remeasuring.
        /// </summary>
        void OnTooltipAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
            SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
        }
    }
}
