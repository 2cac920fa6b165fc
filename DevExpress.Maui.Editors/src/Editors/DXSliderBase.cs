/*
 * Provides the shared machinery of slider controls: range, step, orientation, animation and
 * appearance settings, tickmark child elements, and mapping between values and on-screen
 * positions. A change to MinValue, MaxValue or TickmarkStep rebuilds the tickmark list and then
 * sizes and colors it, in that order, since sizing and coloring only touch marks already in the
 * list. WorkAreaAbsoluteStart and WorkAreaLength are exposed through protected internal setters
 * and are read by the value/position conversions and by ArrangeTickmarks. The Setup helpers choose
 * each color from the matching appearance object and fall back to the current theme scheme when
 * that color is null. A small extension class converts between data filter conditions and filter
 * modes.
 */
namespace DevExpress.Maui.Editors {
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors.Internal;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Graphics;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// A base class for slider controls.
	/// </summary>
	public abstract class DXSliderBase : DevExpress.Maui.Core.DXControlBase {

		public static readonly BindableProperty OrientationProperty;
		public static readonly BindableProperty MinValueProperty;
		public static readonly BindableProperty MaxValueProperty;
		public static readonly BindableProperty ValueStepProperty;
		public static readonly BindableProperty TickmarkStepProperty;
		public static readonly BindableProperty TrackAppearanceProperty;
		public static readonly BindableProperty TickmarkAppearanceProperty;
		public static readonly BindableProperty AnimationDurationProperty;
		public static readonly BindableProperty AnimationEasingProperty;

		/// <summary>
		/// Axis coordinate where MinValue sits: an x for horizontal sliders, a y for vertical ones,
		/// where larger values lie at smaller y.
		/// </summary>
		private double workAreaAbsoluteStart;
		/// <summary>
		/// Pixel length that spans MinValue..MaxValue; GetValueByPosition divides by it, so a zero
		/// length yields non-finite values there.
		/// </summary>
		private double workAreaLength;
		/// <summary>
		/// Allocated in OnBeforeCtor; RebuildTickmarks and SetupTickmarks do nothing while it is
		/// null.
		/// </summary>
		private List<DevExpress.Maui.Core.DXBorder> tickmarks;

		protected internal const double DefaultMinValue = 0;
		protected internal const double DefaultMaxValue = 100;
		protected internal const double TickmarksLabelsPanelThickness = 12;

		/// <summary>
		/// Registers each property with a default and a change callback routed to a virtual hook;
		/// the two appearance properties pass old and new values so handlers on the old object can
		/// be detached. AnimationEasing and both appearances default to null and receive real
		/// objects in OnAfterCtor.
		/// </summary>
		static DXSliderBase() {
			BPRegistrar<DXSliderBase> bpRegistrar = new BPRegistrar<DXSliderBase>();
			OrientationProperty = bpRegistrar.Create(nameof(Orientation), StackOrientation.Horizontal, (x, ov, nv) => x.OnOrientationChanged());
			MinValueProperty = bpRegistrar.Create(nameof(MinValue), DefaultMinValue, (x, ov, nv) => x.OnMinValueChanged());
			MaxValueProperty = bpRegistrar.Create(nameof(MaxValue), DefaultMaxValue, (x, ov, nv) => x.OnMaxValueChanged());
			ValueStepProperty = bpRegistrar.Create(nameof(ValueStep), 0.0,(x, ov, nv) => x.OnValueStepChanged());
			TickmarkStepProperty = bpRegistrar.Create(nameof(TickmarkStep), 0.0, (x, ov, nv) => x.OnTickmarkStepChanged());
			AnimationDurationProperty = bpRegistrar.Create(nameof(AnimationDuration), TimeSpan.FromMilliseconds(300.0), (x, ov, nv) => x.OnAnimationDurationChanged());
			AnimationEasingProperty = bpRegistrar.Create(nameof(AnimationEasing), default(EasingFunctionBase), (x, ov, nv) => x.OnAnimationEasingChanged());
			TrackAppearanceProperty = bpRegistrar.Create(nameof(TrackAppearance), default(DXSliderTrackAppearance), (x, ov, nv) => x.OnTrackAppearanceChanged(ov, nv));
			TickmarkAppearanceProperty = bpRegistrar.Create(nameof(TickmarkAppearance), default(DXSliderTickmarkAppearance), (x, ov, nv) => x.OnTickmarkAppearanceChanged(ov, nv));
		}

		/// <summary>
		/// Raised through RaiseValueChanged with empty event args.
		/// </summary>
		public event EventHandler ValueChanged;

		#region Properties
		/// <summary>
		/// Gets or sets the orientation of a slider.
		/// </summary>
		public StackOrientation Orientation {
			get => (StackOrientation)GetValue(OrientationProperty);
			set => SetValue(OrientationProperty, value);
		}
		/// <summary>
		/// Gets or sets the slider minimum value.
		/// </summary>
		public double MinValue {
			get => (double)GetValue(MinValueProperty);
			set => SetValue(MinValueProperty, value);
		}
		/// <summary>
		///  Gets or sets the slider maximum value.
		/// </summary>
		public double MaxValue {
			get => (double)GetValue(MaxValueProperty);
			set => SetValue(MaxValueProperty, value);
		}
		/// <summary>
		/// Gets or sets the value change step.
		/// </summary>
		public double ValueStep {
			get => (double)GetValue(ValueStepProperty);
			set => SetValue(ValueStepProperty, value);
		}
		/// <summary>
		/// Gets or sets the distance between tickmarks.
		/// </summary>
		public double TickmarkStep {
			get => (double)GetValue(TickmarkStepProperty);
			set => SetValue(TickmarkStepProperty, value);
		}
		/// <summary>
		/// Gets or sets the animation duration.
		/// </summary>
		/// <remarks>The property is <i>TimeSpan.FromMilliseconds(300.0)</i> by default.</remarks>
		public TimeSpan AnimationDuration {
			get => (TimeSpan)GetValue(AnimationDurationProperty);
			set => SetValue(AnimationDurationProperty, value);
		}
		/// <summary>
		/// Gets or sets the animation easing function.
		/// </summary>
		/// <remarks>The property is <see cref="PowerEasingFunction"/>(<see cref="EasingMode.EaseOut"/>, 3) by default.</remarks>
		public EasingFunctionBase AnimationEasing {
			get => (EasingFunctionBase)GetValue(AnimationEasingProperty);
			set => SetValue(AnimationEasingProperty, value);
		}
		/// <summary>
		/// Gets the slider track appearance.
		/// </summary>
		public DXSliderTrackAppearance TrackAppearance {
			get => (DXSliderTrackAppearance)GetValue(TrackAppearanceProperty);
			set => SetValue(TrackAppearanceProperty, value);
		}
		/// <summary>
		/// Gets the slider tickmark appearance.
		/// </summary>
		public DXSliderTickmarkAppearance TickmarkAppearance {
			get => (DXSliderTickmarkAppearance)GetValue(TickmarkAppearanceProperty);
			set => SetValue(TickmarkAppearanceProperty, value);
		}
		#endregion Properties

		public DXSliderBase() { }

		/// <summary>
		/// Creates the tickmark list before OnAfterCtor, which rebuilds tickmarks into it.
		/// </summary>
		protected override void OnBeforeCtor() {
			base.OnBeforeCtor();
			this.tickmarks = new List<Core.DXBorder>();
		}

		/// <summary>
		/// Child elements may extend past the control's bounds because clipping is turned off.
		/// </summary>
		protected override void OnAfterCtor() {
			base.OnAfterCtor();
			this.IsClippedToBounds = false;

			// Null defaults are filled through SetValueFromRenderer, which still fires the change
			// callbacks, so the new appearance objects get their handlers attached and become
			// logical children.
			if(this.AnimationEasing == null)
				MauiReflection.Element.SetValueFromRenderer(this, AnimationEasingProperty, new PowerEasingFunction() { EasingMode = EasingMode.EaseOut, Power = 3.0 });

			if(this.TrackAppearance == null)
				MauiReflection.Element.SetValueFromRenderer(this, TrackAppearanceProperty, new DXSliderTrackAppearance());
			if(this.TickmarkAppearance == null)
				MauiReflection.Element.SetValueFromRenderer(this, TickmarkAppearanceProperty, new DXSliderTickmarkAppearance());

			// Runs after the appearances exist, because SetupTickmarks skips all work while
			// TickmarkAppearance is null.
			this.RebuildTickmarks();
			this.SetupTickmarks();
			this.SetupTickmarksColor();

			// Asks the Android layer to keep touch events for this control rather than let a
			// parent intercept them.
			this.AndroidInterceptAllTouchEvents = true;
			this.AndroidDisallowParentToInterceptTouchEvent = true;
			this.UpdatePanSwipeMode();
		}

		/// <summary>
		/// Exposes the live list, not a copy; RebuildTickmarks removes from the visual children
		/// whatever this list holds.
		/// </summary>
		protected internal IList<DevExpress.Maui.Core.DXBorder> Tickmarks => this.tickmarks;
		protected internal double WorkAreaAbsoluteStart {
			get => this.workAreaAbsoluteStart;
			set => this.workAreaAbsoluteStart = value;
		}
		protected internal double WorkAreaLength {
			get => this.workAreaLength;
			set => this.workAreaLength = value;
		}

		protected virtual void OnOrientationChanged() => this.UpdatePanSwipeMode();
		/// <summary>
		/// Keeps MinValue &lt;= MaxValue by pushing MaxValue up; that write invokes
		/// OnMaxValueChanged, which also rebuilds, before this method rebuilds again. Example: Min
		/// 0, Max 100, set Min to 150 gives Max 150 and a zero span, which yields exactly one
		/// tickmark.
		/// </summary>
		protected virtual void OnMinValueChanged() {
			if(this.MinValue > this.MaxValue)
				MauiReflection.Element.SetValueFromRenderer(this, MaxValueProperty, this.MinValue);

			this.RebuildTickmarks();
			this.SetupTickmarks();
			this.SetupTickmarksColor();
		}
		/// <summary>
		/// Mirror of OnMinValueChanged: a MaxValue below MinValue pulls MinValue down to it.
		/// </summary>
		protected virtual void OnMaxValueChanged() {
			if(this.MinValue > this.MaxValue)
				MauiReflection.Element.SetValueFromRenderer(this, MinValueProperty, this.MaxValue);

			this.RebuildTickmarks();
			this.SetupTickmarks();
			this.SetupTickmarksColor();
		}
		protected virtual void OnValueStepChanged() { }
		/// <summary>
		/// The tick count may change, so the measured size is invalidated as well.
		/// </summary>
		protected virtual void OnTickmarkStepChanged() {
			this.RebuildTickmarks();
			this.SetupTickmarks();
			this.SetupTickmarksColor();
			this.InvalidateMeasure(false);
		}
		protected virtual void OnAnimationDurationChanged() { }
		protected virtual void OnAnimationEasingChanged() { }
		protected virtual void OnTrackAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) { }
		/// <summary>
		/// Detaches from the old appearance before attaching to the new one, so only the current
		/// object can report property changes; the base handler is empty and derived sliders
		/// override it.
		/// </summary>
		protected virtual void OnTrackAppearanceChanged(DXSliderTrackAppearance oldValue, DXSliderTrackAppearance newValue) {
			if(oldValue != null) {
				oldValue.PropertyChanged -= this.OnTrackAppearancePropertyChanged;
				this.LogicalChildrenCore.Remove(oldValue);
			}
			if(newValue != null) {
				newValue.PropertyChanged += this.OnTrackAppearancePropertyChanged;
				this.LogicalChildrenCore.Add(newValue);
			}
		}
		/// <summary>
		/// Same attach/detach swap as for the track, then the existing marks are resized and
		/// recolored with the new appearance.
		/// </summary>
		protected virtual void OnTickmarkAppearanceChanged(DXSliderTickmarkAppearance oldValue, DXSliderTickmarkAppearance newValue) {
			if(oldValue != null) {
				oldValue.PropertyChanged -= this.OnTickmarkAppearancePropertyChanged;
				this.LogicalChildrenCore.Remove(oldValue);
			}
			if(newValue != null) {
				newValue.PropertyChanged += this.OnTickmarkAppearancePropertyChanged;
				this.LogicalChildrenCore.Add(newValue);
			}

			this.SetupTickmarks();
			this.SetupTickmarksColor();
			this.InvalidateMeasure(false);
		}
		protected override void OnThemeChanged() {
			base.OnThemeChanged();
			this.SetupTickmarksColor();
		}

		/// <summary>
		/// Old marks leave the visual children before the list is cleared, so no stale visuals
		/// remain.
		/// </summary>
		protected virtual void RebuildTickmarks() {
			if(this.tickmarks != null) {
				foreach(var tickmark in this.tickmarks)
					this.VisualChildrenCore.Remove(tickmark);
				this.tickmarks.Clear();

				if(this.TickmarkStep > 0.0) {
					// Tick count is the span divided by the step, rounded half away from zero,
					// plus one so both ends get a mark. Example: 0..100 with step 30 gives
					// round(3.33)=3, plus 1 = 4 ticks at 0, 30, 60, 90. With step 40,
					// round(2.5)=3, plus 1 = 4 ticks at 0, 40, 80, 100, since a tick value is
					// clamped to MaxValue.
					var tickmarkCount = (int)Math.Round((this.MaxValue - this.MinValue) / this.TickmarkStep, MidpointRounding.AwayFromZero) + 1;
					for(int i = 0; i < tickmarkCount; i++) {
						var tickmark = new DevExpress.Maui.Editors.Internal.DXSliderTickmark(Math.Min(this.MinValue + i * this.TickmarkStep, this.MaxValue));
						this.tickmarks.Add(tickmark);
						this.VisualChildrenCore.Add(tickmark);
					}
				}
				else {
					// With a zero or negative step a single mark is placed at MaxValue.
					var tickmark = new DevExpress.Maui.Editors.Internal.DXSliderTickmark(this.MaxValue);
					this.tickmarks.Add(tickmark);
					this.VisualChildrenCore.Add(tickmark);
				}
			}
		}
		/// <summary>
		/// Empty hook; derived sliders decide which marks lie on the active track and call
		/// SetupTickmarkColor. It runs after rebuilds, theme changes, appearance changes and from
		/// value animations.
		/// </summary>
		protected virtual void SetupTickmarksColor() { }
		/// <summary>
		/// The callback handed to the animation recolors tickmarks and invalidates measure. Length
		/// is the duration in whole milliseconds; the cast truncates, so 300.9 ms becomes 300.
		/// </summary>
		protected DXSliderAnimation CreateValueAnimation(string name) {
			return new DXSliderAnimation(this, name, () => {
				this.SetupTickmarksColor();
				this.InvalidateMeasure(false);
			}) {
				Length = (uint)this.AnimationDuration.TotalMilliseconds,
				Easing = this.AnimationEasing
			};
		}
		/// <summary>
		/// Picks one of four appearance colors by enabled and active state, with theme fallbacks.
		/// The defaults are swapped relative to SetupTrack: an active mark defaults to
		/// PrimaryContainer while the active track defaults to Primary, and an inactive mark to
		/// Primary while the inactive track uses PrimaryContainer.
		/// </summary>
		protected void SetupTickmarkColor(DevExpress.Maui.Core.DXBorder tickmark, bool isOnActiveTrack) {
			if(this.IsEnabled) { // enabled
				if(isOnActiveTrack) {
					tickmark.BackgroundColor = this.TickmarkAppearance.ActiveBackgroundColor ?? Core.ThemeManager.Theme.Scheme.PrimaryContainer;
				} else {
					tickmark.BackgroundColor = this.TickmarkAppearance.BackgroundColor ?? Core.ThemeManager.Theme.Scheme.Primary;
				}
			} else { // disabled
				if(isOnActiveTrack) {
					tickmark.BackgroundColor = this.TickmarkAppearance.DisabledActiveBackgroundColor ?? Core.ThemeManager.Theme.Scheme.InverseOnSurface;
				} else {
					tickmark.BackgroundColor = this.TickmarkAppearance.DisabledBackgroundColor ?? Core.ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.38f);
				}
			}
		}
		/// <summary>
		/// Acts only on DXSliderTrack instances with a non-null TrackAppearance. The request along
		/// the track axis is cleared so layout sets the length, and Thickness goes to the cross
		/// axis. Inner segment ends keep a radius of 2; only the start segment takes the
		/// appearance's start corners and only the end segment its end corners.
		/// </summary>
		protected void SetupTrack(DevExpress.Maui.Core.DXBorder track) {
			if(track is DevExpress.Maui.Editors.Internal.DXSliderTrack sliderTrack) {
				if(this.TrackAppearance != null) {
					double all_tl = 2, all_tr = 2, all_bl = 2, all_br = 2;
					if(this.Orientation == StackOrientation.Horizontal) {
						sliderTrack.ClearValue(VisualElement.WidthRequestProperty);
						sliderTrack.HeightRequest = this.TrackAppearance.Thickness;
						if(sliderTrack.IsStart) {
							all_tl = this.TrackAppearance.CornerRadius.TopLeft;
							all_bl = this.TrackAppearance.CornerRadius.BottomLeft;
						}
						if(sliderTrack.IsEnd) {
							all_tr = this.TrackAppearance.CornerRadius.TopRight;
							all_br = this.TrackAppearance.CornerRadius.BottomRight;
						}
					} else {
						// Vertical tracks start at the bottom, so the appearance's left corners
						// map to the bottom and its right corners to the top. Example: a start
						// segment with TopLeft 8 and BottomLeft 4 gets bottom-left 8 and
						// bottom-right 4.
						sliderTrack.ClearValue(VisualElement.HeightRequestProperty);
						sliderTrack.WidthRequest = this.TrackAppearance.Thickness;
						if(sliderTrack.IsStart) {
							all_bl = this.TrackAppearance.CornerRadius.TopLeft;
							all_br = this.TrackAppearance.CornerRadius.BottomLeft;
						}
						if(sliderTrack.IsEnd) {
							all_tl = this.TrackAppearance.CornerRadius.TopRight;
							all_tr = this.TrackAppearance.CornerRadius.BottomRight;
						}
					}
					sliderTrack.CornerRadius = new CornerRadius(all_tl, all_tr, all_bl, all_br);
					if(this.IsEnabled) {
						// enabled
						if(sliderTrack.IsActive) {
							sliderTrack.BackgroundColor = this.TrackAppearance.ActiveBackgroundColor ?? Core.ThemeManager.Theme.Scheme.Primary;
						} else {
							sliderTrack.BackgroundColor = this.TrackAppearance.BackgroundColor ?? Core.ThemeManager.Theme.Scheme.PrimaryContainer;
						}
					} else {
						// disabled
						if(sliderTrack.IsActive) {
							sliderTrack.BackgroundColor = this.TrackAppearance.DisabledActiveBackgroundColor ?? Core.ThemeManager.Theme.Scheme.Surface.Overlay(Core.ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.38f));
						} else {
							sliderTrack.BackgroundColor = this.TrackAppearance.DisabledBackgroundColor ?? Core.ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.12f);
						}
					}
				}
			}
		}
		/// <summary>
		/// Width and height are swapped for vertical sliders so appearance Width always measures
		/// along the track; the pressed sizes apply while IsPressed is true.
		/// </summary>
		protected void SetupThumb(DevExpress.Maui.Core.DXBorder thumb, DXSliderThumbAppearance appearance) {
			if(thumb is DevExpress.Maui.Editors.Internal.DXSliderThumb sliderThumb) {
				if(appearance != null) {
					if(this.Orientation == StackOrientation.Horizontal) {
						sliderThumb.WidthRequest = sliderThumb.IsPressed ? appearance.PressedWidth : appearance.Width;
						sliderThumb.HeightRequest = sliderThumb.IsPressed ? appearance.PressedHeight : appearance.Height;
					} else {
						sliderThumb.WidthRequest = sliderThumb.IsPressed ? appearance.PressedHeight : appearance.Height;
						sliderThumb.HeightRequest = sliderThumb.IsPressed ? appearance.PressedWidth : appearance.Width;
					}
					sliderThumb.CornerRadius = appearance.CornerRadius;
					sliderThumb.BorderThickness = appearance.BorderThickness;
					if(this.IsEnabled) {
						// enabled
						sliderThumb.BackgroundColor = appearance.BackgroundColor ?? Core.ThemeManager.Theme.Scheme.Primary;
						sliderThumb.BorderColor = appearance.BorderColor ?? Core.ThemeManager.Theme.Scheme.Primary;
					} else {
						// disabled
						sliderThumb.BackgroundColor = appearance.DisabledBackgroundColor ?? Core.ThemeManager.Theme.Scheme.Surface.Overlay(Core.ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.38f));
						sliderThumb.BorderColor = appearance.DisabledBorderColor ?? Core.ThemeManager.Theme.Scheme.Surface.Overlay(Core.ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.38f));
					}
				}
			}
		}
		/// <summary>
		/// Orientation is copied even when appearance is null; null colors and FontAttributes fall
		/// back to theme colors and None.
		/// </summary>
		protected void SetupTooltip(Element tooltip, DXSliderTooltipAppearance appearance) {
			if(tooltip is DevExpress.Maui.Editors.Internal.DXSliderTooltip sliderTooltip) {
				sliderTooltip.Orientation = this.Orientation;
				if(appearance != null) {
					sliderTooltip.MinimumWidthRequest = appearance.MinWidth;
					sliderTooltip.MinimumHeightRequest = appearance.MinHeight;
					sliderTooltip.Padding = appearance.Padding;
					sliderTooltip.CornerRadius = appearance.CornerRadius;
					sliderTooltip.TextColor = appearance.TextColor ?? Core.ThemeManager.Theme.Scheme.InverseOnSurface;
					sliderTooltip.FontFamily = appearance.FontFamily;
					sliderTooltip.FontSize = appearance.FontSize;
					sliderTooltip.FontAttributes = appearance.FontAttributes ?? FontAttributes.None;
					sliderTooltip.FontAutoScalingEnabled = appearance.FontAutoScalingEnabled;
					sliderTooltip.BackgroundColor = appearance.BackgroundColor ?? Core.ThemeManager.Theme.Scheme.InverseSurface;
					sliderTooltip.Indent = appearance.Indent;
				}
			}
		}
		/// <summary>
		/// Linear fraction of workAreaLength; a zero span returns 0, so every value maps to the
		/// start. Example: Min 0, Max 200, length 400, value 50 gives 50/200*400 = 100.
		/// </summary>
		protected double GetTrackLengthForValue(double value) {
			var trackLength = 0.0;
			if(this.MaxValue - this.MinValue > 0.0)
				trackLength = (value - this.MinValue) / (this.MaxValue - this.MinValue) * this.workAreaLength;
			return trackLength;
		}
		/// <summary>
		/// Horizontal adds the offset and vertical subtracts it, since values grow toward smaller
		/// y. Example: start 20 with the case above gives 120 horizontally and -80 vertically.
		/// </summary>
		protected internal double GetPositionByValue(double value) {
			if(this.Orientation != StackOrientation.Horizontal)
				return this.workAreaAbsoluteStart - this.GetTrackLengthForValue(value);
			else
				return this.workAreaAbsoluteStart + this.GetTrackLengthForValue(value);
		}
		/// <summary>
		/// Inverse of GetPositionByValue with no clamping, so positions outside the work area give
		/// values outside the range; CorrectValue can bring them back. Example: start 20, length
		/// 400, range 0..200, position 120 gives 50.
		/// </summary>
		protected internal double GetValueByPosition(double position) {
			if(this.Orientation != StackOrientation.Horizontal)
				return this.MinValue + (this.MaxValue - this.MinValue) * ((this.workAreaAbsoluteStart - position) / this.workAreaLength);
			else
				return this.MinValue + (this.MaxValue - this.MinValue) * ((position - this.workAreaAbsoluteStart) / this.workAreaLength);
		}
		/// <summary>
		/// Half-open interval along the slider axis: the thumb's leading edge counts as inside, its
		/// trailing edge does not.
		/// </summary>
		protected internal bool IsPositionInThumb(double position, DevExpress.Maui.Core.DXBorder thumb) {
			if(this.Orientation != StackOrientation.Horizontal)
				return position >= thumb.Y && position < thumb.Bounds.Bottom;
			else
				return position >= thumb.X && position < thumb.Bounds.Right;
		}
		protected void RaiseValueChanged() => this.ValueChanged?.Invoke(this, EventArgs.Empty);
		/// <summary>
		/// Snaps to the nearest multiple of ValueStep counted from MinValue, with midpoints away
		/// from zero; a step of zero or less returns the value unchanged. Example: Min 0, step 10:
		/// 25 becomes 30, -25 becomes -30, 94 becomes 90. The result can exceed MaxValue.
		/// </summary>
		protected double AdjustValueToStep(double value) {
			var adjustedValue = value;
			if(this.ValueStep > 0.0) {
				var stepCountD = (value - this.MinValue) / this.ValueStep;
				stepCountD = Math.Round(stepCountD, MidpointRounding.AwayFromZero);
				adjustedValue = this.MinValue + stepCountD * this.ValueStep;
			}
			return adjustedValue;
		}
		/// <summary>
		/// Centers each mark on its value's point along the axis and on the middle of bounds across
		/// it; the cast to DXSliderTickmark is needed to read the mark's Value.
		/// </summary>
		protected void ArrangeTickmarks(Rect bounds) {
			if(this.tickmarks.Count > 0) {
				for(int i = 0; i < this.tickmarks.Count; i++) {
					var tickmark = (DXSliderTickmark)this.tickmarks[i];
					var tickmarkSize = this.GetDesiredSize(tickmark, true);
					Point pos;
					if(Orientation == StackOrientation.Horizontal) {
						pos = new Point(this.workAreaAbsoluteStart + this.GetTrackLengthForValue(tickmark.Value), bounds.Y + bounds.Height / 2);
					} else { // vertical
						pos = new Point(bounds.X + bounds.Width / 2, this.workAreaAbsoluteStart - this.GetTrackLengthForValue(tickmark.Value));
					}
					this.ArrangeChild(tickmark, new Rect(pos.Offset(-tickmarkSize.Width / 2, -tickmarkSize.Height / 2), tickmarkSize));
				}
			}
		}
		/// <summary>
		/// Snaps before clamping, so the returned value always lies within the bounds even if it
		/// then sits off step. Example: Min 0, Max 95, step 10, value 96 snaps to 100 and clamps to
		/// 95. Math.Clamp throws ArgumentException when minValue exceeds maxValue.
		/// </summary>
		protected double CorrectValue(double value, double minValue, double maxValue) {
			var adjustedValue = this.AdjustValueToStep(value);
			return Math.Clamp(adjustedValue, minValue, maxValue);
		}
		/// <summary>
		/// Applies size and corner radius only; colors are set separately through
		/// SetupTickmarksColor.
		/// </summary>
		private void SetupTickmarks() {
			if(this.tickmarks != null && this.TickmarkAppearance != null) {
				foreach(var tickmark in this.tickmarks) {
					tickmark.WidthRequest = this.TickmarkAppearance.Width;
					tickmark.HeightRequest = this.TickmarkAppearance.Height;
					tickmark.CornerRadius = this.TickmarkAppearance.CornerRadius;
				}
			}
		}
		/// <summary>
		/// Any appearance property change refreshes size, color and measure, whichever property
		/// changed.
		/// </summary>
		private void OnTickmarkAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
			this.SetupTickmarks();
			this.SetupTickmarksColor();
			this.InvalidateMeasure(false);
		}
		/// <summary>
		/// Re-run on construction and on every Orientation change so the gesture recognizer's
		/// pan/swipe direction matches the track axis.
		/// </summary>
		private void UpdatePanSwipeMode() => this.DXGestureRecognizer.PanSwipeMode = ON.Platform(RecognitionModePanSwipe.Undefined, this.Orientation == StackOrientation.Horizontal ? RecognitionModePanSwipe.Horizontal: RecognitionModePanSwipe.Vertical);
	}
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	static class FilterModeExtenstions {
		/// <summary>
		/// BeginsWith and Like both map to StartsWith; any other condition throws
		/// NotImplementedException.
		/// </summary>
		public static FilterMode ToFilterMode(this Core.DataFilterCondition x) {
			switch(x) {
				case Core.DataFilterCondition.BeginsWith: return FilterMode.StartsWith;
				case Core.DataFilterCondition.Like: return FilterMode.StartsWith;
				case Core.DataFilterCondition.Contains: return FilterMode.Contains;
				case Core.DataFilterCondition.Equals: return FilterMode.Equals;
				default: throw new NotImplementedException();
			}
		}
		/// <summary>
		/// StartsWith maps back to Like, not BeginsWith, and EndsWith maps to Contains, so
		/// converting that result back yields FilterMode.Contains; other modes throw
		/// NotImplementedException.
		/// </summary>
		public static Core.DataFilterCondition ToFilterCondition(this FilterMode x) {
			switch(x) {
				case FilterMode.StartsWith: return Core.DataFilterCondition.Like;
				case FilterMode.EndsWith: return Core.DataFilterCondition.Contains;
				case FilterMode.Contains: return Core.DataFilterCondition.Contains;
				case FilterMode.Equals: return Core.DataFilterCondition.Equals;
				default: throw new NotImplementedException();
			}
		}
	}
}
