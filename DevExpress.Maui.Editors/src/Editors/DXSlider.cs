/*
 * A single-value slider control built on DXSliderBase. It owns four visual children: a tooltip
 * host border, an active track, a remaining track and a thumb. ArrangeCore places them along the
 * orientation axis from the current value, or from the animated value while an animation exists.
 * Tap and pan gestures turn touch positions into values through CorrectValue with MinValue and
 * MaxValue. Each value change updates the tooltip, the tickmark colors and the layout, raises
 * ValueChanged and, outside a pan, starts the value animation. The appearance objects are
 * subscribed so that their property changes restyle the thumb and tooltip.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Maui.Editors {
    public class DXSlider : DXSliderBase {
        public static readonly BindableProperty ValueProperty;
        public static readonly BindableProperty TooltipShowModeProperty;
        public static readonly BindableProperty TooltipDisplayFormatProperty;
        public static readonly BindableProperty ThumbAppearanceProperty;
        public static readonly BindableProperty TooltipAppearanceProperty;
        /// <summary>
        /// Registers the bindable properties. Value defaults to 50, binds two-way and hands its old
        /// value to OnValueChanged, which uses it as the animation start. Both appearance callbacks
        /// receive the old and the new object so the handlers can unsubscribe the old one.
        /// </summary>
        static DXSlider() {
            BPRegistrar<DXSlider> registrar = new BPRegistrar<DXSlider>();
            ValueProperty = registrar.Create<double>("Value", 50d,
                (x, ov, _) => x.OnValueChanged(ov), null, null, BindingMode.TwoWay);
            TooltipShowModeProperty = registrar.Create<SliderTooltipShowMode>("TooltipShowMode", SliderTooltipShowMode.OnDrag,
                (x, _, _) => x.OnTooltipShowModeChanged(), null, null, BindingMode.OneWay);
            TooltipDisplayFormatProperty = registrar.Create<string>("TooltipDisplayFormat", "N1",
                (x, _, _) => x.OnTooltipDisplayFormatChanged(), null, null, BindingMode.OneWay);
            ThumbAppearanceProperty = registrar.Create<DXSliderThumbAppearance>("ThumbAppearance", null,
                (x, ov, nv) => x.OnThumbAppearanceChanged(ov, nv), null, null, BindingMode.OneWay);
            TooltipAppearanceProperty = registrar.Create<DXSliderTooltipAppearance>("TooltipAppearance", null,
                (x, ov, nv) => x.OnTooltipAppearanceChanged(ov, nv), null, null, BindingMode.OneWay);
        }
        /// <summary>
        /// Passed to the thumb and arranged as a strip across the whole control at the thumb's row
        /// (horizontal) or column (vertical).
        /// </summary>
        DXBorder tooltipPopupBasis;
        DXSliderTrack activeTrack;
        DXSliderTrack track;
        DXSliderThumb thumb;
        /// <summary>
        /// Distance from the touch point to the thumb's value position when a press starts on the
        /// thumb. Pan positions add it so the thumb does not jump under the finger. It is zero when
        /// the press lands elsewhere.
        /// </summary>
        double tapShift = 0;
        /// <summary>
        /// True from a pan's Started/Running events until Completed/Canceled. While true it
        /// suppresses the value animation and the tap-release reset.
        /// </summary>
        bool isPan = false;
        /// <summary>
        /// Created for Value. Layout and tickmark coloring read its CurrentValue in preference to
        /// Value.
        /// </summary>
        DXSliderAnimation valueAnimation;
        public double Value {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public SliderTooltipShowMode TooltipShowMode {
            get { return (SliderTooltipShowMode)GetValue(TooltipShowModeProperty); }
            set { SetValue(TooltipShowModeProperty, value); }
        }
        public string TooltipDisplayFormat {
            get { return (string)GetValue(TooltipDisplayFormatProperty); }
            set { SetValue(TooltipDisplayFormatProperty, value); }
        }
        public DXSliderThumbAppearance ThumbAppearance {
            get { return (DXSliderThumbAppearance)GetValue(ThumbAppearanceProperty); }
            set { SetValue(ThumbAppearanceProperty, value); }
        }
        public DXSliderTooltipAppearance TooltipAppearance {
            get { return (DXSliderTooltipAppearance)GetValue(TooltipAppearanceProperty); }
            set { SetValue(TooltipAppearanceProperty, value); }
        }
        public DXSlider() : base() { }
        /// <summary>
        /// Creates the children and the animation that OnAfterCtor, ArrangeCore and the property
        /// callbacks dereference, and hooks the three gesture handlers. The two tracks differ only
        /// by their constructor flags.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            tooltipPopupBasis = new DXBorder();
            activeTrack = new DXSliderTrack(true, true, false);
            track = new DXSliderTrack(false, false, true);
            thumb = new DXSliderThumb(tooltipPopupBasis);
            valueAnimation = CreateValueAnimation(nameof(Value));
            TapPressed += OnTapPressed;
            Pan += OnPan;
            TapReleased += OnTapReleased;
        }
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            // Setting through SetValueFromRenderer still runs OnThumbAppearanceChanged /
            // OnTooltipAppearanceChanged, so the defaults get subscribed and added as logical
            // children like user-set ones.
            if(ThumbAppearance == null) MauiReflection.Element.SetValueFromRenderer(this, ThumbAppearanceProperty, new DXSliderThumbAppearance());
            if(TooltipAppearance == null) MauiReflection.Element.SetValueFromRenderer(this, TooltipAppearanceProperty, new DXSliderTooltipAppearance());
            SetupTrack(activeTrack);
            SetupTrack(track);
            SetupThumb(thumb, ThumbAppearance);
            SetupTooltip(thumb.Tooltip, TooltipAppearance);
            UpdateTooltipValue(Value);
            UpdateTooltipShowMode();
            UpdateTooltipDisplayFormat();
            // Children are added in the same order that ArrangeCore arranges them, with the
            // tooltip host first and the thumb last.
            VisualChildrenCore.Add(tooltipPopupBasis);
            VisualChildrenCore.Add(activeTrack);
            VisualChildrenCore.Add(track);
            VisualChildrenCore.Add(thumb);
        }
        protected internal DXBorder TooltipPopupBasis { get { return tooltipPopupBasis; } }
        protected internal DXBorder ActiveTrack { get { return activeTrack; } }
        protected internal DXBorder Track { get { return track; } }
        protected internal DXBorder Thumb { get { return thumb; } }
        protected internal DXSliderAnimation ValueAnimation { get { return valueAnimation; } }
        /// <summary>
        /// Along the cross axis the size is the largest of the track, first tickmark and thumb.
        /// Along the main axis the minimum is the larger of two caps, the tickmark and the thumb.
        /// Example: horizontal, CapLength 4, thumb 20x20, track height 4, no tickmarks gives width
        /// max(8, 0, 20) = 20 and height max(4, 0, 20) = 20.
        /// </summary>
        protected override Size MeasureCore(Size s) {
            MeasureChild(tooltipPopupBasis, s, false);
            Size activeTrackSize = MeasureChild(ActiveTrack, s, false);
            MeasureChild(Track, s, false);
            Size tickmarkSize = Size.Zero;
            if(Tickmarks.Count > 0) {
                foreach(DXBorder item in Tickmarks) MeasureChild(item, s, false);
                // Every tickmark is measured, but only the first one's size stands for all of them
                // in the desired size.
                tickmarkSize = MeasureChild(Tickmarks[0], s, false);
            }
            Size thumbSize = MeasureChild(thumb, s, false);
            double desiredWidth, desiredHeight;
            if(Orientation == StackOrientation.Horizontal) {
                desiredWidth = Enumerable.Max(new List<double>() { 2 * TrackAppearance.CapLength, tickmarkSize.Width, thumbSize.Width });
                desiredHeight = Enumerable.Max(new List<double>() { activeTrackSize.Height, tickmarkSize.Height, thumbSize.Height });
            } else {
                desiredWidth = Enumerable.Max(new List<double>() { activeTrackSize.Width, tickmarkSize.Width, thumbSize.Width });
                desiredHeight = Enumerable.Max(new List<double>() { 2 * TrackAppearance.CapLength, tickmarkSize.Height, thumbSize.Height });
            }
            return new Size(desiredWidth, desiredHeight);
        }
        /// <summary>
        /// The work area is inset from each end by max(capLength, half the thumb), so the thumb at
        /// either extreme stays inside bounds. Example, horizontal: X 0, width 200, cap 4, thumb
        /// 20, sideMargin 2 gives inset 10, start 10, length 180. If trackLength is 90, the active
        /// track spans x 6 to 88, the thumb spans 90 to 110 and the track spans 112 to 194, leaving
        /// sideMargin gaps beside the thumb.
        /// </summary>
        protected override void ArrangeCore(Rect bounds) {
            Size activeTrackSize = GetDesiredSize(ActiveTrack, true);
            Size trackSize = GetDesiredSize(Track, true);
            Size thumbSize = GetDesiredSize(thumb, true);
            double capLength = TrackAppearance.CapLength;
            double thumbHorizontalOffset = thumbSize.Width / 2;
            double thumbVerticalOffset = thumbSize.Height / 2;
            double sideMargin = ThumbAppearance.SideMargin;
            Point tooltipPosition, activeTrackPosition, trackPosition, thumbPosition;
            Size tooltipSize;
            if(Orientation == StackOrientation.Horizontal) {
                double workAreaAbsoluteStart = Math.Max(capLength, thumbHorizontalOffset);
                WorkAreaAbsoluteStart = bounds.X + workAreaAbsoluteStart;
                WorkAreaLength = bounds.Width - 2 * workAreaAbsoluteStart;
                // The animated value is used so that the tracks and the thumb move with the
                // animation rather than jumping to Value.
                double trackLength = GetTrackLengthForValue(valueAnimation?.CurrentValue ?? Value);
                activeTrackPosition = new Point(WorkAreaAbsoluteStart - capLength, bounds.Y + bounds.Height / 2 - trackSize.Height / 2);
                activeTrackSize.Width = capLength + trackLength - sideMargin - thumbHorizontalOffset;
                trackPosition = new Point(WorkAreaAbsoluteStart + trackLength + thumbHorizontalOffset + sideMargin, activeTrackPosition.Y);
                trackSize.Width = WorkAreaLength - trackLength - thumbHorizontalOffset - sideMargin + capLength;
                thumbPosition = new Point(WorkAreaAbsoluteStart + trackLength - thumbHorizontalOffset, bounds.Y + bounds.Height / 2 - thumbVerticalOffset);
                tooltipPosition = new Point(0, thumbPosition.Y);
                tooltipSize = new Size(Width, thumbSize.Height);
            } else {
                double workAreaAbsoluteStart = Math.Max(capLength, thumbVerticalOffset);
                // Vertically the value grows upward. WorkAreaAbsoluteStart is the bottom end of
                // the work area, so positions subtract trackLength from it.
                WorkAreaAbsoluteStart = bounds.Y + bounds.Height - workAreaAbsoluteStart;
                WorkAreaLength = bounds.Height - 2 * workAreaAbsoluteStart;
                double trackLength = GetTrackLengthForValue(valueAnimation?.CurrentValue ?? Value);
                // The active track runs from sideMargin below the thumb's bottom edge down to one
                // cap length past the work area's bottom end.
                activeTrackPosition = new Point(bounds.X + bounds.Width / 2 - activeTrackSize.Width / 2, WorkAreaAbsoluteStart - trackLength + thumbVerticalOffset + sideMargin);
                activeTrackSize.Height = trackLength - thumbVerticalOffset - sideMargin + capLength;
                // The remaining track starts one cap length above the work area's top end and
                // extends down toward the thumb.
                trackPosition = new Point(activeTrackPosition.X, WorkAreaAbsoluteStart - WorkAreaLength - capLength);
                trackSize.Height = WorkAreaLength - trackLength - thumbVerticalOffset - sideMargin + capLength;
                thumbPosition = new Point(bounds.X + bounds.Width / 2 - thumbHorizontalOffset, WorkAreaAbsoluteStart - trackLength - thumbVerticalOffset);
                tooltipPosition = new Point(thumbPosition.X, 0);
                tooltipSize = new Size(thumbSize.Width, Height);
            }
            ArrangeChild(tooltipPopupBasis, new Rect(tooltipPosition, tooltipSize), false);
            ArrangeChild(ActiveTrack, new Rect(activeTrackPosition, activeTrackSize), false);
            ArrangeChild(Track, new Rect(trackPosition, trackSize), false);
            // Tickmarks are arranged after the tracks and before the thumb.
            ArrangeTickmarks(bounds);
            ArrangeChild(thumb, new Rect(thumbPosition, thumbSize), false);
        }
        protected override void OnIsEnabledChanged() {
            base.OnIsEnabledChanged();
            SetupTrack(activeTrack);
            SetupTrack(track);
            // Reruns the track and thumb setup so their styling is rebuilt for the new enabled
            // state.
            SetupThumb(thumb, ThumbAppearance);
        }
        protected override void OnOrientationChanged() {
            base.OnOrientationChanged();
            SetupTrack(activeTrack);
            SetupTrack(track);
            SetupThumb(thumb, ThumbAppearance);
            SetupTooltip(thumb?.Tooltip, TooltipAppearance);
            // Remeasures because the main axis and the cross axis swap in MeasureCore.
            InvalidateMeasure(false);
        }
        protected override void OnAnimationDurationChanged() {
            base.OnAnimationDurationChanged();
            // Converts the duration to whole milliseconds; any fraction of a millisecond is
            // dropped by the uint cast.
            if(valueAnimation != null) valueAnimation.Length = (uint)AnimationDuration.TotalMilliseconds;
        }
        protected override void OnAnimationEasingChanged() {
            base.OnAnimationEasingChanged();
            if(valueAnimation != null) valueAnimation.Easing = AnimationEasing;
        }
        protected override void OnTrackAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.OnTrackAppearancePropertyChanged(sender, e);
            SetupTrack(activeTrack);
            SetupTrack(track);
            InvalidateMeasure(false);
        }
        protected override void OnTrackAppearanceChanged(DXSliderTrackAppearance oldValue, DXSliderTrackAppearance newValue) {
            base.OnTrackAppearanceChanged(oldValue, newValue);
            SetupTrack(activeTrack);
            SetupTrack(track);
            InvalidateMeasure(false);
        }
        protected override void OnMinValueChanged() {
            base.OnMinValueChanged();
            // Re-corrects Value against the new range.
            Value = CorrectValue(Value, MinValue, MaxValue);
        }
        protected override void OnMaxValueChanged() {
            base.OnMaxValueChanged();
            Value = CorrectValue(Value, MinValue, MaxValue);
        }
        /// <summary>
        /// If Value is out of range, the reassignment re-enters this method through the property
        /// callback. The rest of this call then works with correctedValue instead of the raw Value.
        /// </summary>
        protected virtual void OnValueChanged(double oldValue) {
            double correctedValue = CorrectValue(Value, MinValue, MaxValue);
            if(Value != correctedValue) Value = correctedValue;
            SetupTickmarksColor();
            UpdateTooltipValue(correctedValue);
            InvalidateMeasure(false);
            RaiseValueChanged();
            // During a pan the thumb follows the finger without animation. Otherwise the animation
            // runs from the old value to the new one, and layout reads its CurrentValue.
            if(!isPan) valueAnimation?.Animate(oldValue, correctedValue);
        }
        protected virtual void OnTooltipShowModeChanged() {
            UpdateTooltipShowMode();
        }
        protected virtual void OnTooltipDisplayFormatChanged() {
            UpdateTooltipDisplayFormat();
        }
        /// <summary>
        /// Detaching the old appearance stops its property changes from restyling this slider. The
        /// new one is hooked and joins the logical children.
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
            SetupThumb(thumb, ThumbAppearance);
            InvalidateMeasure(false);
        }
        protected virtual void OnTooltipAppearanceChanged(DXSliderTooltipAppearance oldValue, DXSliderTooltipAppearance newValue) {
            if(oldValue != null) {
                oldValue.PropertyChanged -= OnTooltipAppearancePropertyChanged;
                LogicalChildrenCore.Remove(oldValue);
            }
            if(newValue != null) {
                newValue.PropertyChanged += OnTooltipAppearancePropertyChanged;
                LogicalChildrenCore.Add(newValue);
            }
            // Unlike a thumb appearance change, this does not remeasure.
            SetupTooltip(thumb.Tooltip, TooltipAppearance);
        }
        protected override void OnThemeChanged() {
            base.OnThemeChanged();
            SetupTrack(activeTrack);
            SetupTrack(track);
            SetupThumb(thumb, ThumbAppearance);
            SetupTooltip(thumb.Tooltip, TooltipAppearance);
        }
        /// <summary>
        /// A tickmark at or below the current, possibly animated, value gets the active coloring.
        /// The others get the inactive coloring.
        /// </summary>
        protected override void SetupTickmarksColor() {
            base.SetupTickmarksColor();
            if(Tickmarks != null)
                foreach(DXSliderTickmark item in Tickmarks)
                    SetupTickmarkColor(item, item.Value <= (valueAnimation?.CurrentValue ?? Value));
        }
        void UpdateTooltipValue(double value) {
            if(thumb != null) thumb.Tooltip.Value = value;
        }
        void UpdateTooltipShowMode() {
            if(thumb != null) thumb.TooltipShowMode = TooltipShowMode;
        }
        void UpdateTooltipDisplayFormat() {
            if(thumb != null) thumb.Tooltip.DisplayFormat = TooltipDisplayFormat;
        }
        /// <summary>
        /// Reads the press position on the main axis. A press on the thumb keeps the value and
        /// records tapShift. Example: thumb value position 100, press at 94 gives tapShift 6, and a
        /// later pan at 150 reads the value at 156. A press elsewhere sets Value there, animated
        /// because no pan is running.
        /// </summary>
        void OnTapPressed(object sender, DXTapEventArgs e) {
            double position = Orientation == StackOrientation.Horizontal ? e.Position.X : e.Position.Y;
            if(IsPositionInThumb(position, thumb)) {
                tapShift = GetPositionByValue(Value) - position;
            } else {
                Value = CorrectValue(GetValueByPosition(position), MinValue, MaxValue);
                tapShift = 0;
            }
            thumb.IsPressed = true;
            SetupThumb(thumb, ThumbAppearance);
            InvalidateMeasure(false);
        }
        /// <summary>
        /// Started and Running are handled alike. Stopping the animation keeps CurrentValue from
        /// lagging behind the finger while Value is set on every event.
        /// </summary>
        void OnPan(object sender, DXPanEventArgs e) {
            if(e.StatusType == GestureStatus.Started || e.StatusType == GestureStatus.Running) {
                isPan = true;
                valueAnimation.Stop();
                thumb.IsPressed = true;
                SetupThumb(thumb, ThumbAppearance);
                double position = Orientation == StackOrientation.Horizontal ? e.Position.X : e.Position.Y;
                double value = GetValueByPosition(position + tapShift);
                Value = CorrectValue(value, MinValue, MaxValue);
            } else if(e.StatusType == GestureStatus.Completed || e.StatusType == GestureStatus.Canceled) {
                isPan = false;
                thumb.IsPressed = false;
                SetupThumb(thumb, ThumbAppearance);
                SetupTickmarksColor();
                InvalidateMeasure(false);
            }
        }
        /// <summary>
        /// The reset is skipped while a pan is in progress, because the pan's Completed/Canceled
        /// branch does it.
        /// </summary>
        void OnTapReleased(object sender, DXTapEventArgs e) {
            if(!isPan) {
                thumb.IsPressed = false;
                SetupThumb(thumb, ThumbAppearance);
                SetupTickmarksColor();
                InvalidateMeasure(false);
            }
        }
        /// <summary>
        /// Any thumb appearance property may change the thumb's size, so the slider is remeasured
        /// as well as restyled.
        /// </summary>
        void OnThumbAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            SetupThumb(thumb, ThumbAppearance);
            InvalidateMeasure(false);
        }
        void OnTooltipAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            SetupTooltip(thumb.Tooltip, TooltipAppearance);
        }
    }
}
