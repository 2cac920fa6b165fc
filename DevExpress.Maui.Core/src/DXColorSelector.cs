/*
 * Shows a row or column of color swatches and lets the user pick one, keeping SelectedIndex,
 * SelectedColor, the SelectedColorChanged event and an optional command in step. An items-source
 * connector builds a swatch button for each item in ItemsSource. The buttons sit in
 * VisualChildrenCore after a single selection border at index 0, so item i is always child i + 1.
 * Taps land on the selector itself, are routed to the nearest swatch, and that swatch's color is
 * handed to a selection connector. Its SelectionChanged then writes back the index and color,
 * shows the border and slides it from the old swatch to the new one.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Bindable properties are registered through a per-type registrar. Their change callbacks push
    /// values into the connectors, restyle existing swatches or invalidate measure.
    /// </summary>
    public class DXColorSelector : DXControlBase {
        #region constants
        /// <summary>
        /// Minimum hit-target size for a swatch; GetInteractionRect grows a smaller button frame to
        /// at least this size.
        /// </summary>
        internal const double ItemInteractionWidth = 40;
        internal const double ItemInteractionHeight = 40;
        #endregion
        #region fields
        /// <summary>
        /// Outline drawn around the selected swatch. It is child 0 of VisualChildrenCore, which is
        /// why every swatch index is shifted by one.
        /// </summary>
        DXBorder selectionBorder;
        DXCommandConnector commandConnector;
        DXItemsSourceConnector<VisualElement> itemsSourceConnector;
        DXSelectionConnector selectionConnector;
        /// <summary>
        /// Swatch that received the forwarded press, kept so the matching release goes to the same
        /// button.
        /// </summary>
        ColorButton pressedButton;
        #endregion

        #region dependency properties
        /// <summary>
        /// Default ItemsSource. It is a shared static array, so every selector left at its default
        /// uses the same instance.
        /// </summary>
        public static readonly Color[] DefaultColors = {
            Color.FromRgb(255, 255, 255),  Color.FromRgb(0, 0, 0),  Color.FromRgb(97, 97, 97),
            Color.FromRgb(198, 40, 40),    Color.FromRgb(106, 27, 154),
            Color.FromRgb(21, 101, 192),   Color.FromRgb(23, 200, 179),
            Color.FromRgb(46, 125, 50),    Color.FromRgb(249, 168, 37),
            Color.FromRgb(78, 52, 46)
        };

        static readonly BPRegistrar<DXColorSelector> BP = new BPRegistrar<DXColorSelector>();

        /// <summary>
        /// Both connectors get the new source: one rebuilds the swatch buttons, the other resolves
        /// selection against the same items. OnAfterCtor repeats this for the initial default
        /// value.
        /// </summary>
        static readonly public BindableProperty ItemsSourceProperty = BP.Create(nameof(ItemsSource), DefaultColors, (x, _, nv) => {
            x.ItemsSourceConnector.ItemsSource = nv;
            x.SelectionConnector.ItemsSource = nv;
        }, bindingMode: BindingMode.OneWay);
        public IEnumerable<Color> ItemsSource {
            get { return (IEnumerable<Color>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Two-way, and also written internally through SetValueFromRenderer when selection
        /// changes. The callback then raises SelectedColorChanged and runs the command.
        /// </summary>
        static readonly public BindableProperty SelectedColorProperty = BP.Create(nameof(SelectedColor), default(Color), (x, ov, nv) => x.OnSelectedColorChanged(ov, nv), bindingMode: BindingMode.TwoWay);
        public Color SelectedColor {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }
        /// <summary>
        /// Setting this from outside drives the selection connector. The connector's
        /// SelectionChanged then updates SelectedColor to the item at that index.
        /// </summary>
        static readonly public BindableProperty SelectedIndexProperty = BP.Create(nameof(SelectedIndex), -1, (x, ov, nv) => x.SelectionConnector.SelectedIndex = nv, bindingMode: BindingMode.OneWay);
        public int SelectedIndex {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }
        public event EventHandler<ValueChangedEventArgs<Color>> SelectedColorChanged;

        /// <summary>
        /// The connector toggles IsEnabled from the command's CanExecute (see OnBeforeCtor).
        /// </summary>
        static readonly public BindableProperty CommandProperty = BP.Create(nameof(Command), (ICommand)null, (x, ov, nv) => x.CommandConnector.Command = nv, bindingMode: BindingMode.OneWay);
        [DXCommandParameterType(typeof(bool), Description = nameof(SelectedColor))]
        public ICommand Command {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        static readonly public BindableProperty CommandParameterProperty = BP.Create(nameof(CommandParameter), (object)null, (x, ov, nv) => x.CommandConnector.CommandParameter = nv , bindingMode: BindingMode.OneWay);
        public object CommandParameter {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
        /// <summary>
        /// Vertical orientation flips the stack through InverseLayoutCore, so only a remeasure is
        /// needed here.
        /// </summary>
        static readonly public BindableProperty OrientationProperty = BP.Create(nameof(Orientation), StackOrientation.Horizontal, (x, _, _) => x.InvalidateMeasure());
        public StackOrientation Orientation {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        static readonly public BindableProperty SpacingProperty = BP.Create(nameof(Spacing), 4d, (x, _, _) => x.InvalidateMeasure());
        public double Spacing {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }
        static readonly public BindableProperty ItemAlignmentProperty = BP.Create(nameof(ItemAlignment), LayoutItemAlignment.Start, (x, _, _) => x.InvalidateMeasure());
        public LayoutItemAlignment ItemAlignment {
            get { return (LayoutItemAlignment)GetValue(ItemAlignmentProperty); }
            set { SetValue(ItemAlignmentProperty, value); }
        }
        /// <summary>
        /// Width and height are pushed into the request of every existing ColorButton; new buttons
        /// pick them up in UpdateButtonProperties.
        /// </summary>
        static readonly public BindableProperty ItemWidthProperty = BP.Create(nameof(ItemWidth), 22d, (x, ov, nv) => x.UpdateAllButtonsProperty(a => a.WidthRequest = nv));
        public double ItemWidth {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }
        static readonly public BindableProperty ItemHeightProperty = BP.Create(nameof(ItemHeight), 22d,  (x, ov, nv) => x.UpdateAllButtonsProperty(a => a.HeightRequest = nv));
        public double ItemHeight {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }
        static readonly public BindableProperty ItemCornerRadiusProperty = BP.Create(nameof(ItemCornerRadius), new CornerRadius(3d), bindingMode: BindingMode.OneWay);
        public CornerRadius ItemCornerRadius {
            get { return (CornerRadius)GetValue(ItemCornerRadiusProperty); }
            set { SetValue(ItemCornerRadiusProperty, value); }
        }
        /// <summary>
        /// MeasureCore and ArrangeCore read thickness and padding through their getters. Only the
        /// border's own properties need direct updates here.
        /// </summary>
        static readonly public BindableProperty SelectionBorderThicknessProperty = BP.Create(nameof(SelectionBorderThickness), new Thickness(2d), (x, ov, nv) => x.UpdateSelectionProperty(a => a.BorderThickness = nv) , bindingMode: BindingMode.OneWay);
        public Thickness SelectionBorderThickness {
            get { return (Thickness)GetValue(SelectionBorderThicknessProperty); }
            set { SetValue(SelectionBorderThicknessProperty, value); }
        }
        static readonly public BindableProperty SelectionBorderCornerRadiusProperty = BP.Create(nameof(SelectionBorderCornerRadius), new CornerRadius(5d), (x, ov, nv) => x.UpdateSelectionProperty(a => a.CornerRadius = nv), bindingMode: BindingMode.OneWay);
        public CornerRadius SelectionBorderCornerRadius {
            get { return (CornerRadius)GetValue(SelectionBorderCornerRadiusProperty); }
            set { SetValue(SelectionBorderCornerRadiusProperty, value); }
        }
        internal DXBorder SelectionBorder {
            get { EnsureCtor(); return selectionBorder; }
        }
        /// <summary>
        /// The new value itself is ignored. The border takes ActualAppearance.SelectionBorderColor,
        /// which falls back to the theme default when this property is null.
        /// </summary>
        static readonly public BindableProperty SelectionBorderColorProperty = BP.Create(nameof(SelectionBorderColor), (Color)default, (x, ov, nv) => x.UpdateSelectionProperty(o => o.BorderColor = x.ActualAppearance.SelectionBorderColor) , bindingMode: BindingMode.OneWay);
        public Color SelectionBorderColor {
            get { return (Color)GetValue(SelectionBorderColorProperty); }
            set { SetValue(SelectionBorderColorProperty, value); }
        }
        /// <summary>
        /// Padding is used as the outer inset in layout and is also copied into each button's
        /// Margin in UpdateButtonProperties.
        /// </summary>
        static readonly public BindableProperty SelectionBorderPaddingProperty = BP.Create(nameof(SelectionBorderPadding), new Thickness(1d), (x, ov, nv) => x.InvalidateMeasure() , bindingMode: BindingMode.OneWay);
        public Thickness SelectionBorderPadding {
            get { return (Thickness)GetValue(SelectionBorderPaddingProperty); }
            set { SetValue(SelectionBorderPaddingProperty, value); }
        }
        /// <summary>
        /// Passed to each button for its press animation. StartSelectionAnimation reads this value
        /// and AnimationEasing afresh on every selection change.
        /// </summary>
        static readonly public BindableProperty AnimationDurationProperty = BP.Create(nameof(AnimationDuration), TimeSpan.FromMilliseconds(160), (x,oe,nv) => x.UpdateAllButtonsProperty(a => a.AnimationDuration = nv), bindingMode: BindingMode.OneWay);
        public TimeSpan AnimationDuration {
            get { return (TimeSpan)GetValue(AnimationDurationProperty); }
            set { SetValue(AnimationDurationProperty, value); }
        }
        static readonly public BindableProperty AnimationEasingProperty = BP.Create(nameof(AnimationEasing), new CubicEasingFunction(EasingMode.Out), bindingMode: BindingMode.OneWay);
        public EasingFunctionBase AnimationEasing {
            get { return (EasingFunctionBase)GetValue(AnimationEasingProperty); }
            set { SetValue(AnimationEasingProperty, value); }
        }
        /// <summary>
        /// Applied to every existing button; new buttons receive it in UpdateButtonProperties.
        /// </summary>
        static readonly public BindableProperty PressedScaleProperty = BP.Create(nameof(PressedScale), 0.9, (x, ov, nv) => x.UpdateAllButtonsProperty(a => a.PressedScale = nv), bindingMode: BindingMode.OneWay);
        public double PressedScale {
            get { return (double)GetValue(PressedScaleProperty); }
            set { SetValue(PressedScaleProperty, value); }
        }
        #endregion
        #region protected properties
        /// <summary>
        /// Like the SelectionBorder getter, these call EnsureCtor before returning the field, and
        /// the property callbacks reach the connectors only through them.
        /// </summary>
        protected internal DXCommandConnector CommandConnector {
            get { EnsureCtor(); return commandConnector; }
        }
        protected internal DXItemsSourceConnector<VisualElement> ItemsSourceConnector {
            get { EnsureCtor(); return itemsSourceConnector; }
        }
        protected internal DXSelectionConnector SelectionConnector {
            get { EnsureCtor(); return selectionConnector; }
        }
        /// <summary>
        /// Narrows the base appearance to this control's Appearance, which CreateActualAppearance
        /// creates.
        /// </summary>
        protected new Appearance ActualAppearance {
            get { return (Appearance)base.ActualAppearance; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Creates all the connectors and the border before the rest of construction, so the
        /// property callbacks that reach them through the getters find them in place.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            // Whenever the command's executability changes, the whole selector is enabled or
            // disabled to match.
            commandConnector = new DXCommandConnector(() => IsEnabled = CommandConnector.CanExecute);
            itemsSourceConnector = new DXItemsSourceConnector<VisualElement>(this, x => CreateColorButton());
            // Connector positions count only swatches, so +1 skips the selection border at child
            // 0. For example, an item added at index 0 becomes child 1.
            itemsSourceConnector.Items.ItemsAdded += (s, e) => VisualChildrenCore.InsertRange(e.Index + 1, e.Items);
            itemsSourceConnector.Items.ItemsRemoved += (s, e) => VisualChildrenCore.RemoveRange(e.Index + 1, e.Items.Count);
            selectionConnector = new DXSelectionConnector(this);
            // Every selection change comes back through this one handler, whether it started from
            // a tap, from SelectedIndex or from SelectedColor.
            selectionConnector.SelectionChanged += (s ,e) => OnSelectionChanged(e.OldValue, e.NewValue);

            // Starts hidden until a color is selected. ZIndex 2 draws it over the swatches, and
            // InputTransparent keeps it from catching taps.
            selectionBorder = new DXBorder() { IsVisible = false, ZIndex = 2, 
                BorderThickness = SelectionBorderThickness, CornerRadius = SelectionBorderCornerRadius,
                InputTransparent = true, };

            // The selector handles gestures itself because each ColorButton is input-transparent.
            Tap += OnTap;
            TapPressed += OnTapPressed;
            TapReleased += OnTapReleased;
        }
        /// <summary>
        /// The border is added before the items source is assigned, so it takes child 0 before any
        /// swatch is inserted at index + 1.
        /// </summary>
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            VisualChildrenCore.Add(SelectionBorder);
            itemsSourceConnector.ItemsSource = ItemsSource;
            selectionConnector.ItemsSource = ItemsSource;
        }
        protected virtual ColorButton CreateColorButton() {
            return new ColorButton() ;
        }
        protected override DXViewBaseCore.Appearance CreateActualAppearance() {
            return new Appearance(this);
        }
        /// <summary>
        /// The default border color follows the theme's OnSurface color and is used whenever
        /// SelectionBorderColor is left null.
        /// </summary>
        protected override void UpdateAppearanceDefaultValues() {
            base.UpdateAppearanceDefaultValues();
            ActualAppearance.DefaultSelectionBorderColor = ThemeManager.Theme.Scheme.OnSurface;
        }
        protected override void UpdateCoreProperties() {
            base.UpdateCoreProperties();
            SelectionBorder.BorderColor = ActualAppearance.SelectionBorderColor;
        }
        /// <summary>
        /// Clears any border offset left over from an interrupted slide.
        /// </summary>
        protected override void OnLoaded(object sender, EventArgs e) {
            base.OnLoaded(sender, e);
            SelectionBorder.TranslationX = 0;
        }
        /// <summary>
        /// Aborts a running slide so it stops writing to the border after the control is unloaded.
        /// </summary>
        protected override void OnUnloaded(object sender, EventArgs e) {
            StopVisualStateChanging();
            base.OnUnloaded(sender, e);
        }
        /// <summary>
        /// Styles each swatch as it becomes a visible child, which covers both the initial source
        /// and later additions.
        /// </summary>
        protected override void OnChildAddedCore(Element child, int index, bool isVisibleChild) {
            base.OnChildAddedCore(child, index, isVisibleChild);
            if(isVisibleChild && child is ColorButton btn) {
                UpdateButtonProperties(btn);
            }
        }
        protected override bool InverseLayoutCore { get {
                return Orientation == StackOrientation.Vertical;
            } }
        /// <summary>
        /// Measures the swatches as a stack, skipping the border at child 0, then adds border
        /// thickness plus padding on each axis. With the defaults (thickness 2, padding 1) that
        /// adds 6 to width and height. The result is never below one item plus that extra, 22 + 6 =
        /// 28, even with no items.
        /// </summary>
        protected override Size MeasureCore(Size s) {
            // Negative thickness or padding components are clamped to zero here.
            double borderExtraWidth = Math.Max(0, SelectionBorderThickness.HorizontalThickness) + Math.Max(0, SelectionBorderPadding.HorizontalThickness);
            double borderExtraHeight = Math.Max(0, SelectionBorderThickness.VerticalThickness) + Math.Max(0, SelectionBorderPadding.VerticalThickness);
            if (SelectionBorder.IsVisible) MeasureChild(SelectionBorder, s,  false);
            Size desiredSize = DXStackLayout.Measure(s, Spacing,
                VisualChildrenCore.Skip(1),
                (x, size) => MeasureChild(x, size,  false));

            desiredSize.Width += borderExtraWidth;
            desiredSize.Height += borderExtraHeight;
            desiredSize.Width = Math.Max(desiredSize.Width, ItemWidth + borderExtraWidth);
            desiredSize.Height = Math.Max(desiredSize.Height, ItemHeight + borderExtraHeight);
            return desiredSize;
        }
        /// <summary>
        /// Lays out the swatches inside bounds inset by border thickness and padding on every side,
        /// then wraps the selection border around the selected swatch.
        /// </summary>
        protected override void ArrangeCore(Rect bounds) {
            double contentX = bounds.X + SelectionBorderThickness.Left + SelectionBorderPadding.Left;
            double contentY = bounds.Y + SelectionBorderThickness.Top + SelectionBorderPadding.Top;
            double contentWidth = bounds.Width - SelectionBorderThickness.HorizontalThickness - SelectionBorderPadding.HorizontalThickness;
            double contentHeight = bounds.Height - SelectionBorderThickness.VerticalThickness - SelectionBorderPadding.VerticalThickness;

            // Each item size combines the child's size request, max size request and desired size.
            // The arrange callback's index i maps back to child i + 1.
            List<DXStackLayout.DXSize> itemSizes = VisualChildrenCore.Skip(1)
                .Select(x => new DXStackLayout.DXSize(GetSizeRequest(x), GetMaxSizeRequest(x), GetDesiredSize(x,true)))
                .ToList();
            DXStackLayout.Arrange(ItemAlignment, new Rect(contentX, contentY, contentWidth, contentHeight), itemSizes, Spacing, (i, r) => ArrangeChild(VisualChildrenCore[i + 1], r,  false));
            // The border is placed only while it is visible and SelectedIndex names an existing
            // swatch; Count - 1 is the number of swatches.
            if(SelectionBorder.IsVisible && SelectedIndex >= 0 && SelectedIndex < VisualChildrenCore.Count - 1) {
                // The swatch bounds are grown back out by the same thickness and padding. For
                // example, a 22x22 swatch at (10,10) with the defaults gives a border rect of
                // (7,7,28,28).
                Rect r = Correct(VisualChildrenCore[SelectedIndex + 1].Bounds);
                Rect borderRect = new Rect(r.X - SelectionBorderThickness.Left - SelectionBorderPadding.Left,
                    r.Y - SelectionBorderThickness.Top - SelectionBorderPadding.Top,
                    r.Width +  SelectionBorderThickness.HorizontalThickness + SelectionBorderPadding.HorizontalThickness,
                    r.Height + SelectionBorderThickness.VerticalThickness + SelectionBorderPadding.VerticalThickness);
                ArrangeChild(SelectionBorder, borderRect,  false);
            }
        }
        /// <summary>
        /// Layout has already placed the border at the new swatch. This animates TranslationX from
        /// the old swatch's X minus the new one's down to 0, so the border appears to slide across.
        /// Moving from a swatch at X 4 to one at X 56 starts at -52 and eases to 0.
        /// </summary>
        async void StartSelectionAnimation(int ov, int nv) {
            // With no previous or no new selection there is nothing to slide between, so the
            // border simply appears in place.
            if(ov < 0 || nv < 0) return;
            // Button bounds are re-read on every step. Steps are 16 ms apart, and the length comes
            // from AnimationDuration.
            await DXVisualStateConnector.Animate(this, "SelectionBorder", x => {
                Rect newButtonBounds = VisualChildrenCore[nv + 1].Bounds;
                Rect oldButtonBounds = VisualChildrenCore[ov + 1].Bounds;
                double currentOffset = DXVisualStateConnector.Interpolate(oldButtonBounds.X - newButtonBounds.X, 0, x);
                SelectionBorder.TranslationX = currentOffset;
            }, 16, (uint)this.AnimationDuration.TotalMilliseconds, AnimationEasing);
            // Puts the border exactly at its arranged position once the animation task finishes.
            SelectionBorder.TranslationX = 0;
        }
        void StopVisualStateChanging() {
            this.AbortAnimation("SelectionBorder");
        }
        /// <summary>
        /// Stops any slide still running before starting the next one.
        /// </summary>
        void OnSelectionChanged(DXSelectionBundle ov, DXSelectionBundle nv) {
            StopVisualStateChanging();
            // Mirrors the connector's state into SelectedIndex and SelectedColor. The color write
            // triggers OnSelectedColorChanged.
            this.SetValueFromRenderer(SelectedIndexProperty, nv.SelectedIndex);
            this.SetValueFromRenderer(SelectedColorProperty, (Color)nv.SelectedItem);
            // The border is shown only while a color is selected; the InvalidateMeasure below lets
            // ArrangeCore place it.
            SelectionBorder.IsVisible = SelectedColor != null;
            StartSelectionAnimation(ov.SelectedIndex, nv.SelectedIndex);
            InvalidateMeasure();
        }
        /// <summary>
        /// Handles every SelectedColor change, whether from a binding or from OnSelectionChanged.
        /// The connector is told the color, listeners are notified, then the command runs with the
        /// new color.
        /// </summary>
        void OnSelectedColorChanged(Color ov, Color nv) {
            SelectionConnector.SelectedItem = nv;
            SelectedColorChanged?.Invoke(this, new ValueChangedEventArgs<Color>(ov, nv));
            CommandConnector.Execute(SelectedColor, true);
        }
        /// <summary>
        /// Picks the swatch under the tap and replays the tap on that button so it shows its own
        /// feedback, then selects its color.
        /// </summary>
        void OnTap(object sender, DXTapEventArgs e) {
            ColorButton btn = GetColorButton(e.Position);
            if(btn == null) return;
            // The button is input-transparent, so its recognizer is raised directly with a default
            // point.
            btn.DXGestureRecognizer.RaiseTap(new Point());
            SelectionConnector.SelectedItem = btn.Color;
        }
        /// <summary>
        /// Releases any earlier pressed swatch first, so only one swatch shows a pressed state at a
        /// time. A press that hits no swatch leaves pressedButton null.
        /// </summary>
        void OnTapPressed(object sender, DXTapEventArgs e) {
            ReleasePressedButton();
            pressedButton = GetColorButton(e.Position);
            pressedButton?.DXGestureRecognizer.RaiseTapPressed(new Point());
        }
        void OnTapReleased(object sender, DXTapEventArgs e) { ReleasePressedButton(); }
        /// <summary>
        /// The release is forwarded only while the button still reports IsPressed; the reference is
        /// cleared either way.
        /// </summary>
        void ReleasePressedButton() {
            if(pressedButton == null) return;
            if(pressedButton.IsPressed) pressedButton.DXGestureRecognizer.RaiseTapReleased(new Point());
            pressedButton = null;
        }
        /// <summary>
        /// Returns the swatch whose hit area contains the point and whose center is closest along
        /// the layout axis, or null if none does. The point must first fall inside the control's
        /// frame minus its core border.
        /// </summary>
        ColorButton GetColorButton(Point pt) {
            // Distance uses one axis only: horizontal layouts compare X with the rect's horizontal
            // center, vertical ones compare Y with its vertical center.
            double GetDistance(Rect rect, Point e, StackOrientation orientation) {
                double x, o;
                if(orientation == StackOrientation.Horizontal) {
                    x = e.X;
                    o = rect.X + rect.Width / 2;
                } else {
                    x = e.Y;
                    o = rect.Y + rect.Height / 2;
                }
                return Math.Abs(o - x);
            }
            Thickness border = CoreBorderThickness;
            double width = Math.Max(0, Frame.Width - border.HorizontalThickness);
            double height = Math.Max(0, Frame.Height - border.VerticalThickness);
            Rect mainRect = new Rect(new Point(border.Left, border.Top), new Size(width, height));
            if(!mainRect.Contains(pt)) return null;
            ColorButton result = null;
            double distance = double.MaxValue;
            // Hit areas can overlap. With 22-wide swatches and spacing 4, each area is 40 wide but
            // centers are 26 apart, so two swatches may contain the point. The strict < keeps the
            // earlier swatch on an exact tie.
            foreach(ColorButton button in VisualChildrenCore.OfType<ColorButton>()) {
                Rect rect = GetInteractionRect(button.Frame);
                if(rect.Contains(pt)) {
                    double currentDistance = GetDistance(rect, pt, Orientation);
                    if(currentDistance < distance) {
                        distance = currentDistance;
                        result = button;
                    }
                }
            }
            return result;
        }
        #region property update
        /// <summary>
        /// Called for each swatch when it is added as a visible child. The bulk property callbacks
        /// later update only the one value that changed.
        /// </summary>
        protected virtual void UpdateButtonProperties(ColorButton button) {
            button.PressedScale = this.PressedScale;
            // The swatch color comes from the button's BindingContext; anything that is not a
            // Color gives Transparent.
            button.Color = button.BindingContext as Color ?? Colors.Transparent;
            button.WidthRequest = ItemWidth;
            button.HeightRequest = ItemHeight;
            button.CornerRadius = ItemCornerRadius;
            // The selection padding also becomes each swatch's margin.
            button.Margin = this.SelectionBorderPadding;
            button.AnimationDuration = this.AnimationDuration;
        }
        /// <summary>
        /// Skips the selection border and any other child that is not a ColorButton.
        /// </summary>
        void UpdateAllButtonsProperty(Action<ColorButton> updateButtonHandler) {
            foreach(VisualElement dxChild in VisualChildrenCore) {
                if(dxChild is ColorButton colorBtn) {
                    updateButtonHandler(colorBtn);
                }
            }
        }
        /// <summary>
        /// Does nothing when no updater is passed or the border is absent.
        /// </summary>
        void UpdateSelectionProperty(Action<DXBorder> updateSelection) {
            if(SelectionBorder == null || updateSelection == null) return;
            updateSelection(SelectionBorder);
        }
        #endregion
        #endregion

        /// <summary>
        /// Grows a rect symmetrically to at least 40 by 40 and leaves larger sides unchanged. A
        /// 22x22 frame gains 9 on each side to become 40x40, while a 50-wide frame gains nothing
        /// horizontally.
        /// </summary>
        internal static Rect GetInteractionRect(Rect rect) {
            double surX = Math.Max(0, (ItemInteractionWidth - rect.Width) / 2);
            double surY = Math.Max(0, (ItemInteractionHeight - rect.Height) / 2);
            return rect.Inflate(surX, surY);
        }

        /// <summary>
        /// Swatch button that draws its color and outline but takes no input itself. The selector
        /// forwards tap, press and release to its gesture recognizer.
        /// </summary>
        protected internal class ColorButton : DXButtonBase {
            public ColorButton() {
                this.BorderThickness = 1;
                InputTransparent = true;
            }
            #region dependency properties
            static readonly BPRegistrar<ColorButton> BP = new BPRegistrar<ColorButton>();
            static public readonly BindableProperty ColorProperty = BP.Create(nameof(Color), default(Color), (x, ov, nv) => x.OnColorChanged());
            public Color Color {
                get { return (Color)GetValue(ColorProperty); }
                set { SetValue(ColorProperty, value); }
            }
            #endregion
            #region protected properties
            protected override string GlobalGroupScope { get { return null; } }
            /// <summary>
            /// Ripple is on only when UseRippleEffect is explicitly true; null counts as off.
            /// </summary>
            protected internal override bool ActualUseRippleEffect { get {  return UseRippleEffect.GetValueOrDefault(); } }
            #endregion
            #region methods
            /// <summary>
            /// Uses the swatch color for the background in every state. The outline uses the same
            /// color, except that white in a light theme gets a black outline and black in a dark
            /// theme gets a white one.
            /// </summary>
            protected virtual void OnColorChanged() {
                Color secondary = ThemeManager.IsLightTheme
                    ? (Color.Equals(Color, Colors.White) ? Colors.Black : Color)
                    : (Color.Equals(Color, Colors.Black) ? Colors.White : Color);
                BackgroundColor = Color;
                PressedBackgroundColor = Color;
                DisabledBackgroundColor = Color;
                BorderColor = secondary;
                PressedBorderColor = secondary;
                DisabledBorderColor = secondary;
            }
            /// <summary>
            /// Applies the core content scale to the whole button's Scale.
            /// </summary>
            protected override void OnCoreContentScaleChanged() {
                base.Scale = CoreContentScale;
            }
            #endregion
        }
        /// <summary>
        /// Supplies the effective selection border color for the owning selector.
        /// </summary>
        protected class Appearance : DXViewBaseCore.Appearance {
            public Color DefaultSelectionBorderColor { get; set; }
            public Color SelectionBorderColor {
                // An explicit SelectionBorderColor wins; null falls back to the theme-derived
                // default set in UpdateAppearanceDefaultValues.
                get { return Owner.SelectionBorderColor ?? DefaultSelectionBorderColor; }
            }
            protected new DXColorSelector Owner {
                get { return (DXColorSelector)base.Owner; }
            }
            public Appearance(DXColorSelector owner) : base(owner) { ; }
        }
    }
}
