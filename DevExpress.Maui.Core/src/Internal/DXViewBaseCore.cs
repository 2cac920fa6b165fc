/*
 * Provides a base view that holds the layout, border, padding, background and ripple state for a
 * custom handler, and passes gestures to a per-instance DXGestureRecognizer. The bindable input
 * properties start at NaN or null, which mean unset. Any change to them calls
 * UpdateCoreProperties. That method resolves each input through the lazily created Appearance,
 * which falls back to defaults such as a theme-based ripple color, and copies the results into the
 * Core* fields. The Core* setters then ask the handler to repaint, or ask the layout to measure
 * again. MainMeasure and MainArrange take border and padding off the available space before
 * calling MeasureCore and ArrangeCore, and invalidateMeasureFlag blocks repeated invalidations
 * between layout passes.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using System.Threading.Tasks;
using System.ComponentModel;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The Core* members are protected internal, so other code in this assembly can read the
	/// resolved values that the protected input properties produce.
	/// </summary>
	public abstract class DXViewBaseCore : DXViewElement {
		#region Android only
		/// <summary>
		/// Each of the three Android touch flags has a change callback in the static constructor
		/// that copies the new value to the matching DXGestureRecognizer property. Nothing else in
		/// this class reads them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty AndroidInterceptAllTouchEventsProperty;
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty AndroidDisallowParentToInterceptTouchEventProperty;
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty AndroidCancelDisallowInterceptTouchEventProperty;
		#endregion
		/// <summary>
		/// These are the raw inputs. Their defaults (NaN thickness, NaN corner radius, null color
		/// or alignment) mean unset, and Appearance puts a default value in their place.
		/// </summary>
		protected static readonly BindableProperty IsClippedToBoundsProperty;
		protected static readonly BindableProperty PaddingProperty;
		protected static readonly BindableProperty BorderThicknessProperty;
		protected static readonly BindableProperty CornerRadiusProperty;
		protected static readonly BindableProperty BorderColorProperty;
		protected static readonly BindableProperty HorizontalContentAlignmentProperty;
		protected static readonly BindableProperty VerticalContentAlignmentProperty;
		protected static readonly BindableProperty RippleColorProperty;
		#region Internal access
		/// <summary>
		/// The cast matters because this class declares its own IsLoaded, which hides the inherited
		/// one. A call through a View reference would bind to the MAUI member, so this view's own
		/// flag is chosen explicitly.
		/// </summary>
		internal static bool GetIsLoaded(View v) {
			if(v is DXViewBaseCore vc)
				return vc.IsLoaded;
			return v.IsLoaded;
		}
		/// <summary>
		/// A null handler is skipped, so a caller can subscribe to only one of the two events. The
		/// matching unsubscribe has to pass the same delegate instances, and it takes the same
		/// branch for the same view.
		/// </summary>
		internal static void SubscribeLoadedUnloaded(View v, System.EventHandler loaded, System.EventHandler unloaded) {
			if(v is DXViewBaseCore vc) {
				if(loaded != null)
					vc.Loaded += loaded;
				if(unloaded != null)
					vc.Unloaded += unloaded;
			} else {
				if(loaded != null)
					v.Loaded += loaded;
				if(unloaded != null)
					v.Unloaded += unloaded;
			}
		}
		internal static void UnsubscribeLoadedUnloaded(View v, System.EventHandler loaded, System.EventHandler unloaded) {
			if(v is DXViewBaseCore vc) {
				if(loaded != null)
					vc.Loaded -= loaded;
				if(unloaded != null)
					vc.Unloaded -= unloaded;
			} else {
				if(loaded != null)
					v.Loaded -= loaded;
				if(unloaded != null)
					v.Unloaded -= unloaded;
			}
		}
		#endregion
		/// <summary>
		/// Only RaiseLoaded and RaiseUnloaded set this, so it reflects calls to those methods
		/// rather than MAUI's own loaded state.
		/// </summary>
		public bool IsLoaded { get; private set; }
		#region Public Properties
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
		protected bool IsClippedToBounds {
			get { return (bool)GetValue(IsClippedToBoundsProperty); }
			set { SetValue(IsClippedToBoundsProperty, value); }
		}
		protected Thickness Padding {
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}
		protected Thickness BorderThickness {
			get { return (Thickness)GetValue(BorderThicknessProperty); }
			set { SetValue(BorderThicknessProperty, value); }
		}
		protected CornerRadius CornerRadius {
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}
		protected Color BorderColor {
			get { return (Color)GetValue(BorderColorProperty); }
			set { SetValue(BorderColorProperty, value); }
		}
		protected Color RippleColor {
			get { return (Color)GetValue(RippleColorProperty); }
			set { SetValue(RippleColorProperty, value); }
		}
		protected LayoutAlignment? HorizontalContentAlignment {
			get { return (LayoutAlignment?)GetValue(HorizontalContentAlignmentProperty); }
			set { SetValue(HorizontalContentAlignmentProperty, value); }
		}
		protected LayoutAlignment? VerticalContentAlignment {
			get { return (LayoutAlignment?)GetValue(VerticalContentAlignmentProperty); }
			set { SetValue(VerticalContentAlignmentProperty, value); }
		}
		#endregion
		#region Core properties
		/// <summary>
		/// Each Core* setter goes through SetPropertyHelper.Set with a follow-up action. For most
		/// of them the action asks the handler to redraw through UpdateHandlerAppearance.
		/// </summary>
		protected internal bool CoreIsClippedToBounds {
			get { return coreIsClippedToBounds; }
			protected set { SetPropertyHelper.Set(ref this.coreIsClippedToBounds, value, () => UpdateHandlerAppearance(false)); }
		}
		protected internal Thickness CorePadding {
			get { return corePadding; }
			// Padding and border thickness pass true, because MainMeasure subtracts both from the
			// space left for content. A change to either must therefore also trigger a new
			// measure.
			protected set { SetPropertyHelper.Set(ref this.corePadding, value, () => UpdateHandlerAppearance(true)); }
		}
		protected internal CornerRadius CoreCornerRadius {
			get { return coreCornerRadius; }
			protected set { SetPropertyHelper.Set(ref this.coreCornerRadius, value, () => UpdateHandlerAppearance(false)); }
		}
		protected internal Thickness CoreBorderThickness {
			get { return coreBorderThickness; }
			protected set { SetPropertyHelper.Set(ref this.coreBorderThickness, value, () => UpdateHandlerAppearance(true)); }
		}
		protected internal Color CoreBorderColor {
			get { return coreBorderColor; }
			protected set { SetPropertyHelper.Set(ref this.coreBorderColor, value, () => UpdateHandlerAppearance(false)); }
		}
		protected internal DXBrushConnector.ColorOrBrush CoreBackground {
			get { return coreBackground; }
			protected set { SetPropertyHelper.Set(ref this.coreBackground, value, () => UpdateHandlerAppearance(false)); }
		}
		protected internal LayoutAlignment CoreHorizontalContentAlignment {
			get { return coreHorizontalContentAlignment; }
			// Content alignment triggers a new measure but no handler redraw. Only MainArrange
			// reads these values, to place content inside the padded area.
			protected set { SetPropertyHelper.Set(ref this.coreHorizontalContentAlignment, value, () => InvalidateMeasure(false)); }
		}
		protected internal LayoutAlignment CoreVerticalContentAlignment {
			get { return coreVerticalContentAlignment; }
			protected set { SetPropertyHelper.Set(ref this.coreVerticalContentAlignment, value, () => InvalidateMeasure(false)); }
		}
		protected internal bool CoreUseRippleEffect {
			get { return coreUseRippleEffect; }
			// Changing the ripple switch rebuilds the handler's gesture recognizers instead of its
			// appearance. UpdateCoreProperties never assigns this property or
			// CoreRippleEffectPosition, so subclasses set them directly.
			protected set { SetPropertyHelper.Set(ref this.coreUseRippleEffect, value, UpdateGestureRecognizers); }
		}
		protected internal Color CoreRippleColor {
			get { return coreRippleColor; }
			protected set { SetPropertyHelper.Set(ref this.coreRippleColor, value, () => UpdateHandlerAppearance(false)); }
		}
		protected internal RippleEffectPosition CoreRippleEffectPosition {
			get { return coreRippleEffectPosition; }
			protected set { SetPropertyHelper.Set(ref this.coreRippleEffectPosition, value, () => UpdateHandlerAppearance(false)); }
		}
		/// <summary>
		/// The tag is stored through ViewHelper rather than in a field on this instance.
		/// </summary>
		protected internal object Tag { get { return ViewHelper.GetTag(this); } set { ViewHelper.SetTag(this, value); } }
		#endregion
		#region Events
		public event System.EventHandler Loaded;
		public event System.EventHandler Unloaded;
		/// <summary>
		/// Raised at the end of every MeasureOverride call. MeasureAwaiter uses it to finish
		/// WaitMeasure tasks.
		/// </summary>
		protected internal event System.EventHandler Measured;
		#endregion
		#region Append from Events
		/// <summary>
		/// These events add and remove handlers directly on the gesture recognizer, so subscribing
		/// here and subscribing on DXGestureRecognizer reach the same handler list.
		/// </summary>
		protected event System.EventHandler<DXTapEventArgs> Tap { add { DXGestureRecognizer.Tap += value; } remove { DXGestureRecognizer.Tap -= value; } }
		protected event System.EventHandler<DXTapEventArgs> LongTap { add { DXGestureRecognizer.LongTap += value; } remove { DXGestureRecognizer.LongTap -= value; } }
		protected event System.EventHandler<DXTapEventArgs> DoubleTap { add { DXGestureRecognizer.DoubleTap += value; } remove { DXGestureRecognizer.DoubleTap -= value; } }
		protected event System.EventHandler<DXTapEventArgs> TapPressed { add { DXGestureRecognizer.TapPressed += value; } remove { DXGestureRecognizer.TapPressed -= value; } }
		protected event System.EventHandler<DXTapEventArgs> TapReleased { add { DXGestureRecognizer.TapReleased += value; } remove { DXGestureRecognizer.TapReleased -= value; } }
		protected event System.EventHandler<DXPanEventArgs> Pan { add { DXGestureRecognizer.Pan += value; } remove { DXGestureRecognizer.Pan -= value; } }
		protected event System.EventHandler<DXSwipeEventArgs> Swipe { add { DXGestureRecognizer.Swipe += value; } remove { DXGestureRecognizer.Swipe -= value; } }
		#endregion
		#region Raise methods
		protected void RaiseMeasured() {
			Measured?.Invoke(this, System.EventArgs.Empty);
		}
		/// <summary>
		/// IsLoaded changes before the handlers run, so they see the new state. OnLoaded and
		/// OnUnloaded are subscribed in OnBeforeCtor, so they run as part of these invocations.
		/// </summary>
		protected internal void RaiseLoaded() {
			IsLoaded = true;
			Loaded?.Invoke(this, System.EventArgs.Empty);
		}
		protected internal void RaiseUnloaded() {
			IsLoaded = false;
			Unloaded?.Invoke(this, System.EventArgs.Empty);
		}
		/// <summary>
		/// These raise methods are virtual so a subclass can intercept a gesture before the
		/// recognizer fires its public event.
		/// </summary>
		protected internal virtual void RaiseTap(Point pos) {
			DXGestureRecognizer.RaiseTap(pos);
		}
		protected internal virtual void RaiseLongTap(Point pos) {
			DXGestureRecognizer.RaiseLongTap(pos);
		}
		protected internal virtual void RaiseDoubleTap(Point pos) {
			DXGestureRecognizer.RaiseDoubleTap(pos);
		}
		protected internal virtual void RaiseTapPressed(Point pos) {
			DXGestureRecognizer.RaiseTapPressed(pos);
		}
		protected internal virtual void RaiseTapReleased(Point pos) {
			DXGestureRecognizer.RaiseTapReleased(pos);
		}
		protected internal virtual void RaisePan(Point position, Point translation, GestureStatus status) {
			DXGestureRecognizer.RaisePan(position, translation, status);
		}
		protected internal virtual void RaiseSwipe(SwipeDirection direction) {
			DXGestureRecognizer.RaiseSwipe(direction);
		}
		#endregion
		/// <summary>
		/// Registers the handler type for this view and creates every bindable property in one-way
		/// mode. Each input property's change callback calls UpdateCoreProperties, which recomputes
		/// all resolved values, not just the one that changed.
		/// </summary>
		static DXViewBaseCore() {
			DevExpressHandlers.TryAddHandler<DXViewBaseCore, DXViewBaseHandler>();
			BPRegistrar<DXViewBaseCore> cs = new BPRegistrar<DXViewBaseCore>();
			AndroidInterceptAllTouchEventsProperty = cs.Create(nameof(AndroidInterceptAllTouchEvents), false, (x, ov, nv) => x.DXGestureRecognizer.AndroidInterceptAllTouchEvents = nv, null, null, BindingMode.OneWay);
			AndroidDisallowParentToInterceptTouchEventProperty = cs.Create(nameof(AndroidDisallowParentToInterceptTouchEvent), false, (x, ov, nv) => x.DXGestureRecognizer.AndroidDisallowParentToInterceptTouchEvent = nv, null, null, BindingMode.OneWay);
			AndroidCancelDisallowInterceptTouchEventProperty = cs.Create(nameof(AndroidCancelDisallowInterceptTouchEvent), false, (x, ov, nv) => x.DXGestureRecognizer.AndroidCancelDisallowInterceptTouchEvent = nv, null, null, BindingMode.OneWay);
			// Clipping is on by default. It is the only input that skips Appearance, so this
			// default is its only fallback.
			IsClippedToBoundsProperty = cs.Create(nameof(IsClippedToBounds), true, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			// A NaN thickness marks padding as unset, and Appearance.Padding then returns
			// DefaultPadding.
			PaddingProperty = cs.Create(nameof(Padding), MauiExtensions.NaNThickness, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			BorderThicknessProperty = cs.Create(nameof(BorderThickness), MauiExtensions.NaNThickness, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			CornerRadiusProperty = cs.Create(nameof(CornerRadius), MauiExtensions.NaNCornerRadius, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			BorderColorProperty = cs.Create<Color>(nameof(BorderColor), null, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			HorizontalContentAlignmentProperty = cs.Create(nameof(HorizontalContentAlignment), (LayoutAlignment?)null, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			VerticalContentAlignmentProperty = cs.Create(nameof(VerticalContentAlignment), (LayoutAlignment?)null, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
			RippleColorProperty = cs.Create<Color>(nameof(RippleColor), null, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
		}
		protected bool IsInitialized { get; private set; }
		protected Appearance ActualAppearance { get { return GetActualAppearance(); } }
		/// <summary>
		/// Subclasses override this to supply an Appearance subclass with its own defaults or
		/// resolution rules.
		/// </summary>
		protected virtual Appearance CreateActualAppearance() {
			return new Appearance(this);
		}
		Appearance actualAppearance;
		/// <summary>
		/// The field is assigned before UpdateAppearanceDefaultValues runs. That method reads
		/// ActualAppearance, so it finds the new instance instead of calling back into this method.
		/// </summary>
		Appearance GetActualAppearance() {
			if(actualAppearance != null)
				return actualAppearance;
			actualAppearance = CreateActualAppearance();
			UpdateAppearanceDefaultValues();
			return actualAppearance;
		}
		/// <summary>
		/// This reads the brush connector's current value. CoreBackground instead comes from
		/// Appearance, with defaults applied.
		/// </summary>
		protected DXBrushConnector.ColorOrBrush BackgroundColorOrBrush { get { return BackgroundConnector.ActualValue; } }
		#region Public Children
		/// <summary>
		/// The cast throws InvalidCastException if the handler attached is not a DXViewBaseHandler.
		/// </summary>
		protected DXViewBaseHandler Handler { get { return (DXViewBaseHandler)base.Handler; } set { base.Handler = value; } }
		#endregion
		#region Core Children
		protected internal DXObservableCollection<Element> LogicalChildrenCore { get { return ChildrenConnector.LogicalChildren; } }
		protected internal DXObservableCollection<VisualElement> VisualChildrenCore { get { return ChildrenConnector.VisualChildren; } }
		#endregion
		#region Core - Overriden methods
		protected internal virtual bool UserInteractionEnabled => false;
		/// <summary>
		/// When true, every Correct overload passes its value through Inverse. Measure and arrange
		/// code can then be written for one orientation.
		/// </summary>
		protected virtual bool InverseLayoutCore => false;
		#endregion
		#region Internal Properties
		/// <summary>
		/// EnsureCtor runs before the backing field is read, so these accessors do not return an
		/// unset field.
		/// </summary>
		protected internal DXGestureRecognizer DXGestureRecognizer { get { EnsureCtor(); return dxGestureRecognizer; } }
		#endregion
		#region Internal Methods and Properties
		DXChildrenConnector ChildrenConnector { get { EnsureCtor(); return childrenConnector; } }
		DXBrushConnector BackgroundConnector { get { EnsureCtor(); return backgroundConnector; } }
		#endregion
		#region Fields
		bool coreIsClippedToBounds;
		Thickness corePadding;
		CornerRadius coreCornerRadius;
		Thickness coreBorderThickness;
		Color coreBorderColor;
		Color coreRippleColor;
		bool coreUseRippleEffect;
		RippleEffectPosition coreRippleEffectPosition;
		DXBrushConnector.ColorOrBrush coreBackground = DXBrushConnector.ColorOrBrush.Empty;
		LayoutAlignment coreHorizontalContentAlignment = LayoutAlignment.Fill;
		LayoutAlignment coreVerticalContentAlignment = LayoutAlignment.Fill;
		DXChildrenConnector childrenConnector;
		DXBrushConnector backgroundConnector;
		DXGestureRecognizer dxGestureRecognizer;
		/// <summary>
		/// The flag starts true, so InvalidateMeasureOverride ignores invalidations until
		/// MainMeasure or MainArrange first clears it.
		/// </summary>
		bool invalidateMeasureFlag = true;
		#endregion
		#region .ctors
		/// <summary>
		/// UpdateCoreProperties runs once here, so the Core* fields hold resolved values before any
		/// property change happens.
		/// </summary>
		public DXViewBaseCore() {
			EnsureCtor();
			UpdateCoreProperties();
		}
		#endregion
		protected override void OnBeforeCtor() {
			// The connector reports added and removed children to OnChildAddedCore and
			// OnChildRemovedCore, and it owns the logical and visual child collections.
			childrenConnector = new DXChildrenConnector(this, OnChildAddedCore, OnChildRemovedCore, true);
			backgroundConnector = new DXBrushConnector(null, OnBackgroundChanged, false);
			// The lambda reads the platform recognizer each time it is needed. The result is null
			// while no handler or platform view is attached.
			dxGestureRecognizer = new DXGestureRecognizer(this, () => Handler?.PView?.GestureRecognizer);
			Loaded += OnLoaded;
			Unloaded += OnUnloaded;
			// Theme changes re-run default resolution and UpdateCoreProperties. The lambda
			// captures this instance.
			ThemeManager.ThemeChangedWeakEvent += (s, e) => OnThemeChanged();
			// Changes to BackgroundColor and Background go to the brush connector, which then
			// calls OnBackgroundChanged and so UpdateCoreProperties.
			RegisterPropertyChanged(nameof(BackgroundColor), () => BackgroundConnector.Color = BackgroundColor);
			RegisterPropertyChanged(nameof(Background), () => BackgroundConnector.Brush = Background);
			RegisterPropertyChanged(nameof(IsEnabled), OnIsEnabledChanged);
			RegisterVisualChildPropertyChanged(nameof(ZIndex), OnVisualChildZIndexChanged);
		}
		protected override void OnAfterCtor() {
			// Loads the connector with the color and brush that exist at construction, since the
			// change registrations only see later changes.
			backgroundConnector.SetValue(BackgroundColor, Background, true);
		}
		/// <summary>
		/// Runs OnInitialized at most once. IsInitialized stays true even if the parent is later
		/// cleared and set again.
		/// </summary>
		protected void Initialize() {
			if(IsInitialized)
				return;
			IsInitialized = true;
			OnInitialized();
		}
		/// <summary>
		/// Initialize runs before base.OnParentSet, so subclass initialization finishes before the
		/// base parent-set handling.
		/// </summary>
		protected override void OnParentSet() {
			if(Parent != null)
				Initialize();
			base.OnParentSet();
		}
		protected virtual void OnInitialized() { }
		protected virtual void OnLoaded(object sender, System.EventArgs e) { }
		protected virtual void OnUnloaded(object sender, System.EventArgs e) { }
		protected virtual void OnIsEnabledChanged() {
			dxGestureRecognizer.IsEnabled = IsEnabled;
		}
		/// <summary>
		/// Each ripple helper does nothing unless CoreUseRippleEffect is true or a handler is
		/// attached.
		/// </summary>
		protected void ShowRippleLayer() {
			if(CoreUseRippleEffect)
				Handler?.ShowRippleLayer();
		}
		protected void ShowRippleLayer(Point pos) {
			if(CoreUseRippleEffect)
				Handler?.ShowRippleLayer(pos);
		}
		protected void HideRippleLayer() {
			if(CoreUseRippleEffect)
				Handler?.HideRippleLayer();
		}
		protected virtual void OnBackgroundChanged(DXBrushConnector.ColorOrBrush ov, DXBrushConnector.ColorOrBrush nv) {
			UpdateCoreProperties();
		}
		protected virtual void OnThemeChanged() {
			UpdateAppearanceDefaultValues();
			UpdateCoreProperties();
		}
		/// <summary>
		/// The default ripple color is the current theme's OnSurface color at 0.12 alpha. It is
		/// recomputed on each theme change.
		/// </summary>
		protected virtual void UpdateAppearanceDefaultValues() {
			ActualAppearance.DefaultRippleColor = ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12);
		}
		/// <summary>
		/// Only visual children go to the handler and cause a new measure. Logical-only children
		/// stay in the logical collection.
		/// </summary>
		protected virtual void OnChildAddedCore(Element child, int index, bool isVisibleChild) {
			if(!isVisibleChild) return;
			Handler?.AddChild(child);
			InvalidateMeasure(false);
		}
		protected virtual void OnChildRemovedCore(Element child, int index, bool isVisibleChild) {
			if(!isVisibleChild) return;
			Handler?.RemoveChild(child);
			InvalidateMeasure(false);
		}
		/// <summary>
		/// Any visual child's ZIndex change makes the handler reorder all of its children.
		/// </summary>
		void OnVisualChildZIndexChanged(VisualElement child) {
			Handler?.UpdateZOrder();
		}
		protected void RegisterLogicalChildPropertyChanged(string propertyName, System.Action<Element> onPropertyChanged) { ChildrenConnector.RegisterLogicalChildPropertyChanged(propertyName, onPropertyChanged); }
		protected void RegisterVisualChildPropertyChanged(string propertyName, System.Action<VisualElement> onPropertyChanged) { ChildrenConnector.RegisterVisualChildPropertyChanged(propertyName, onPropertyChanged); }
		/// <summary>
		/// Copies each resolved Appearance value into its Core* property. Each setter then runs its
		/// own redraw or re-measure action.
		/// </summary>
		protected virtual void UpdateCoreProperties() {
			CoreIsClippedToBounds = IsClippedToBounds;
			CoreBorderThickness = ActualAppearance.BorderThickness;
			CoreCornerRadius = ActualAppearance.CornerRadius;
			CoreBorderColor = ActualAppearance.BorderColor;
			CoreBackground = ActualAppearance.Background;
			CoreHorizontalContentAlignment = ActualAppearance.HorizontalContentAlignment;
			CoreVerticalContentAlignment = ActualAppearance.VerticalContentAlignment;
			CorePadding = ActualAppearance.Padding;
			CoreRippleColor = ActualAppearance.RippleColor;
		}
		/// <summary>
		/// Handler redraw comes before measure invalidation. With no handler attached, only the
		/// invalidation takes effect.
		/// </summary>
		void UpdateHandlerAppearance(bool invalidateMeasure) {
			Handler?.UpdateAppearance();
			if(invalidateMeasure)
				InvalidateMeasure(false);
		}
		void UpdateGestureRecognizers() {
			Handler?.UpdateGestureRecognizers();
		}
		#region Size & Arrangement
		/// <summary>
		/// Calls the base invalidation for this view. With invalidateChildren true, it also
		/// invalidates each visual child's measure, hidden children included.
		/// </summary>
		public void InvalidateMeasure(bool invalidateChildren = false) {
			base.InvalidateMeasure();
			if(invalidateChildren) {
				foreach(var v in VisualChildrenCore)
					((IView)v).InvalidateMeasure();
			}
		}
		/// <summary>
		/// Only the first invalidation after a measure or arrange reaches the base method. It sets
		/// the flag, which blocks later calls until MainMeasure or MainArrange clears it. For
		/// example, three property changes in a row cause one base invalidation.
		/// </summary>
		protected override void InvalidateMeasureOverride() {
			if(invalidateMeasureFlag)
				return;
			base.InvalidateMeasureOverride();
			invalidateMeasureFlag = true;
		}
		protected virtual void BeforeMeasureCore() { }
		protected virtual void AfterMeasureCore() { }
		/// <summary>
		/// The default measure takes, on each axis, the largest desired size among visible
		/// children, capped at the available size. For example, with 190x90 available, children of
		/// 80x30 and 50x60 give 80x60.
		/// </summary>
		protected virtual Size MeasureCore(Size s) {
			double width = 0;
			double height = 0;
			foreach(var v in VisualChildrenCore) {
				if(v.IsVisible) {
					var desiredSize = MeasureChild(v, s);
					width = System.Math.Max(width, desiredSize.Width);
					height = System.Math.Max(height, desiredSize.Height);
				}
			}
			if(width > s.Width)
				width = s.Width;
			if(height > s.Height)
				height = s.Height;
			return new Size(width, height);
		}
		/// <summary>
		/// The default arrange gives every visible child the whole content rectangle, so children
		/// overlap.
		/// </summary>
		protected virtual void ArrangeCore(Rect bounds) {
			foreach(VisualElement v in VisualChildrenCore) {
				if(v.IsVisible)
					ArrangeChild(v, bounds);
			}
		}
		/// <summary>
		/// When InverseLayoutCore is false, the value comes back unchanged.
		/// </summary>
		protected Size Correct(Size v) {
			return InverseLayoutCore ? v.Inverse() : v;
		}
		protected Point Correct(Point v) {
			return InverseLayoutCore ? v.Inverse() : v;
		}
		protected Rect Correct(Rect v) {
			return InverseLayoutCore ? v.Inverse() : v;
		}
		/// <summary>
		/// Returns the child's DesiredSize in this view's corrected orientation. A hidden child
		/// reports zero unless the caller passes false.
		/// </summary>
		protected Size GetDesiredSize(VisualElement child, bool returnZeroForInvisibleChild = true) {
			return (returnZeroForInvisibleChild && !child.IsVisible) ? Size.Zero : Correct(child.DesiredSize);
		}
		protected Size GetSizeRequest(VisualElement child) {
			return Correct(new Size(child.WidthRequest, child.HeightRequest));
		}
		protected Size GetMinSizeRequest(VisualElement child) {
			return Correct(new Size(child.MinimumWidthRequest, child.MinimumHeightRequest));
		}
		protected Size GetMaxSizeRequest(VisualElement child) {
			return Correct(new Size(child.MaximumWidthRequest, child.MaximumHeightRequest));
		}
		/// <summary>
		/// The constraint is corrected before the child is measured, and the result is corrected
		/// again, so callers work in one orientation. Passing measureInvisibleChild measures a
		/// hidden child, but the returned size is still zero, because GetDesiredSize keeps its
		/// default.
		/// </summary>
		protected Size MeasureChild(VisualElement child, Size s, bool measureInvisibleChild = false) {
			if(!child.IsVisible && !measureInvisibleChild)
				return Size.Zero;
			var cs = Correct(s);
			((IView)child).Measure(cs.Width, cs.Height);
			return GetDesiredSize(child);
		}
		protected void ArrangeChild(VisualElement child, Rect r, bool arrangeInvisibleChild = false) {
			if(!child.IsVisible && !arrangeInvisibleChild)
				return;
			((IView)child).Arrange(Correct(r));
		}
		#endregion
		#region Layout
		/// <summary>
		/// Set in MainMeasure's finally block, so it becomes true even if the first measure throws.
		/// </summary>
		protected internal bool IsFirstMeasurePassed { get; private set; }
		protected internal Size ActualDesiredSize { get; private set; }
		protected internal Size ContentDesiredSize { get; private set; }
		/// <summary>
		/// Measures in three steps: it coerces the constraint, subtracts border and padding, and
		/// measures the content. The result is the content size plus those insets, capped at the
		/// coerced constraint.
		/// </summary>
		protected internal Size MainMeasure(Size s) {
			// A non-negative WidthRequest or HeightRequest replaces the constraint. The value is
			// then clamped to the minimum and maximum requests and floored at zero. Math.Clamp
			// throws ArgumentException when the minimum exceeds the maximum.
			Size CoerceSize(Size i) {
				double w = i.Width;
				double h = i.Height;
				if(WidthRequest >= 0)
					w = WidthRequest;
				if(HeightRequest >= 0)
					h = HeightRequest;
				w = System.Math.Clamp(w, base.MinimumWidthRequest, base.MaximumWidthRequest);
				h = System.Math.Clamp(h, base.MinimumHeightRequest, base.MaximumHeightRequest);
				w = System.Math.Max(0, w);
				h = System.Math.Max(0, h);
				return new Size(w, h);
			}
			BeforeMeasureCore();
			invalidateMeasureFlag = false;
			s = CoerceSize(s);
			try {
				// Negative border or padding parts count as zero here. For example, a 200x100
				// constraint with a 1 border and 4 padding on every side leaves 190x90 for
				// content.
				var borderThickness = CoreBorderThickness.Max(0);
				var padding = CorePadding.Max(0);
				var remainingWidth = System.Math.Max(0, s.Width - borderThickness.HorizontalThickness - padding.HorizontalThickness);
				var remainingHeight = System.Math.Max(0, s.Height - borderThickness.VerticalThickness - padding.VerticalThickness);
				// The size is corrected on the way in and again on the way out, so MeasureCore
				// works in inverted axes when InverseLayoutCore is set, while ContentDesiredSize
				// stays in normal axes.
				var contentDesiredSize = MeasureCore(Correct(new Size(remainingWidth, remainingHeight)));
				contentDesiredSize = Correct(contentDesiredSize);
				ContentDesiredSize = contentDesiredSize;
				// Continuing the example, 50x20 of content gives a desired size of 60x30, never
				// more than the 200x100 constraint.
				var actualDesiredWidth = System.Math.Min(s.Width, contentDesiredSize.Width + borderThickness.HorizontalThickness + padding.HorizontalThickness);
				var actualDesiredHeight = System.Math.Min(s.Height, contentDesiredSize.Height + borderThickness.VerticalThickness + padding.VerticalThickness);
				ActualDesiredSize = new Size(actualDesiredWidth, actualDesiredHeight);
				return ActualDesiredSize;
			} finally {
				invalidateMeasureFlag = false;
				AfterMeasureCore();
				IsFirstMeasurePassed = true;
			}
		}
		/// <summary>
		/// Offsets the bounds by the left and top border and padding, shrinks them by the total
		/// insets (never below zero), and aligns the content inside the result.
		/// </summary>
		protected internal void MainArrange(Rect bounds) {
			void InvokeArrangeCore(Rect g) {
				var location = g.Location;
				var size = g.Size;
				var contentDesiredSize = Correct(ContentDesiredSize);
				// Alignment applies only when it is not Fill and the content is smaller than the
				// slot. For example, in a 190-wide slot, 50-wide content with Center moves right
				// by 70 and becomes 50 wide. With End, it moves right by 140.
				if(CoreHorizontalContentAlignment != LayoutAlignment.Fill && contentDesiredSize.Width < size.Width)
					switch(CoreHorizontalContentAlignment) {
						case LayoutAlignment.Start:
							size.Width = contentDesiredSize.Width;
							break;
						case LayoutAlignment.End:
							location.X += size.Width - contentDesiredSize.Width;
							size.Width = contentDesiredSize.Width;
							break;
						case LayoutAlignment.Center:
							location.X += (size.Width - contentDesiredSize.Width) / 2;
							size.Width = contentDesiredSize.Width;
							break;
					}
				if(CoreVerticalContentAlignment != LayoutAlignment.Fill && contentDesiredSize.Height < size.Height)
					switch(CoreVerticalContentAlignment) {
						case LayoutAlignment.Start:
							size.Height = contentDesiredSize.Height;
							break;
						case LayoutAlignment.End:
							location.Y += size.Height - contentDesiredSize.Height;
							size.Height = contentDesiredSize.Height;
							break;
						case LayoutAlignment.Center:
							location.Y += (size.Height - contentDesiredSize.Height) / 2;
							size.Height = contentDesiredSize.Height;
							break;
					}
				ArrangeCore(new Rect(location, size));
			}
			// The flag is cleared both before and after the arrange, so invalidations raised by
			// the children's arrange reach the base method.
			invalidateMeasureFlag = false;
			try {
				var borderThickness = CoreBorderThickness;
				var padding = CorePadding;
				var x = bounds.X + borderThickness.Left + padding.Left;
				var y = bounds.Y + borderThickness.Top + padding.Top;
				var remainingWidth = System.Math.Max(0, bounds.Width - borderThickness.HorizontalThickness - padding.HorizontalThickness);
				var remainingHeight = System.Math.Max(0, bounds.Height - borderThickness.VerticalThickness - padding.VerticalThickness);
				InvokeArrangeCore(Correct(new Rect(x, y, remainingWidth, remainingHeight)));
			} finally {
				invalidateMeasureFlag = false;
			}
		}
		/// <summary>
		/// The returned task becomes true after the next Measured event, or false if the token is
		/// cancelled first. It stays pending until one of those happens. With invalidateMeasure
		/// set, only this view is invalidated, not its children.
		/// </summary>
		protected internal Task<bool> WaitMeasure(System.Threading.CancellationToken? ct = null, bool invalidateMeasure = false) {
			if(invalidateMeasure)
				this.InvalidateMeasure();
			return new MeasureAwaiter(this, ct).Task;
		}
		/// <summary>
		/// Measured is raised in finally, so waiting tasks complete even when the base measure
		/// throws.
		/// </summary>
		protected override Size MeasureOverride(double widthConstraint, double heightConstraint) {
			try {
				return base.MeasureOverride(widthConstraint, heightConstraint);
			} finally {
				RaiseMeasured();
			}
		}
		/// <summary>
		/// Connects one WaitMeasure call to the next Measured event. TrySetResult lets whichever
		/// comes first, cancellation or measure, set the result, and the later call does nothing.
		/// </summary>
		class MeasureAwaiter {
			readonly DXViewBaseCore owner;
			readonly TaskCompletionSource<bool> tcs;
			public Task<bool> Task { get { return tcs.Task; } }
			public MeasureAwaiter(DXViewBaseCore owner, System.Threading.CancellationToken? ct) {
				this.owner = owner;
				this.tcs = new TaskCompletionSource<bool>();
				// Register runs the callback immediately if the token is already cancelled.
				ct?.Register(OnCancelled);
				owner.Measured += OnMeasured;
			}
			void OnCancelled() {
				owner.Measured -= OnMeasured;
				tcs.TrySetResult(false);
			}
			void OnMeasured(object sender, System.EventArgs e) {
				owner.Measured -= OnMeasured;
				tcs.TrySetResult(true);
			}
		}
		#endregion
		#region Appearance
		/// <summary>
		/// Resolves each input: a value the owner has set wins, and otherwise the matching Default*
		/// property is used. The defaults can be changed freely, for example on a theme change.
		/// </summary>
		protected class Appearance {
			protected DXViewBaseCore Owner { get; }
			public Thickness DefaultPadding { get; set; }
			public CornerRadius DefaultCornerRadius { get; set; }
			public Thickness DefaultBorderThickness { get; set; }
			public Color DefaultBorderColor { get; set; }
			public Color DefaultBackgroundColor { get; set; }
			public Brush DefaultBackgroundBrush { get; set; }
			public Color DefaultRippleColor { get; set; }
			public LayoutAlignment DefaultHorizontalContentAlignment { get; set; } = LayoutAlignment.Fill;
			public LayoutAlignment DefaultVerticalContentAlignment { get; set; } = LayoutAlignment.Fill;
			/// <summary>
			/// Padding is virtual, so a subclass can compute padding from other state. The other
			/// properties are not virtual.
			/// </summary>
			public virtual Thickness Padding {
				get {
					return Owner.Padding.IsNaN() ? DefaultPadding : Owner.Padding;
				}
			}
			public CornerRadius CornerRadius {
				get {
					return Owner.CornerRadius.IsNaN() ? DefaultCornerRadius : Owner.CornerRadius;
				}
			}
			public Thickness BorderThickness {
				get {
					return Owner.BorderThickness.IsNaN() ? DefaultBorderThickness : Owner.BorderThickness;
				}
			}
			/// <summary>
			/// Colors count as unset only when null. Any explicit color, even a transparent one,
			/// wins over the default.
			/// </summary>
			public Color BorderColor {
				get {
					return Owner.BorderColor == null ? DefaultBorderColor : Owner.BorderColor;
				}
			}
			public Color BackgroundColor {
				get {
					return Owner.BackgroundColor == null ? DefaultBackgroundColor : Owner.BackgroundColor;
				}
			}
			/// <summary>
			/// Unlike the color, the brush uses IsSet, so an explicit Background, even null,
			/// replaces DefaultBackgroundBrush.
			/// </summary>
			public Brush BackgroundBrush {
				get {
					return GetValue(VisualElement.BackgroundProperty, DefaultBackgroundBrush);
				}
			}
			/// <summary>
			/// Wraps the resolved color and brush together, which is what CoreBackground stores and
			/// compares.
			/// </summary>
			public DXBrushConnector.ColorOrBrush Background {
				get {
					return new DXBrushConnector.ColorOrBrush(BackgroundColor, BackgroundBrush);
				}
			}
			public LayoutAlignment HorizontalContentAlignment {
				get {
					return Owner.HorizontalContentAlignment ?? DefaultHorizontalContentAlignment;
				}
			}
			public LayoutAlignment VerticalContentAlignment {
				get {
					return Owner.VerticalContentAlignment ?? DefaultVerticalContentAlignment;
				}
			}
			public Color RippleColor {
				get { return Owner.RippleColor == null ? DefaultRippleColor : Owner.RippleColor; }
			}
			public Appearance(DXViewBaseCore owner) {
				this.Owner = owner;
			}
			/// <summary>
			/// IsSet separates an explicitly set value from the bindable property's default, which
			/// a plain GetValue call could not.
			/// </summary>
			protected T GetValue<T>(BindableProperty p, T defaultValue) {
				return Owner.IsSet(p) ? (T)Owner.GetValue(p) : defaultValue;
			}
		}
		#endregion
	}
}
