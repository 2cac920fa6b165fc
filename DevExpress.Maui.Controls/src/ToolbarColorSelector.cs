/*
 * Puts a color selector into a toolbar. The item holds bindable settings that mirror
 * DXColorSelector's, with defaults read from that control's own properties, and forwards each
 * change to the view once the view exists. InitView copies every current value onto a newly
 * created view, because UpdateView drops changes made before then. The selected color and index
 * are reconciled through a selection connector that is fed with ItemsSource; its SelectionChanged
 * handler writes both values back to this item and to the view. A change of SelectedColor raises
 * SelectedColorChanged and runs the bound command, and the command connector drives IsEnabled from
 * the command's CanExecute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Controls {
    public class ToolbarColorSelector : ToolbarItemBase {
        /// <summary>
        /// Executed from OnSelectedColorChanged with the new SelectedColor and true. It therefore
        /// runs on every change of SelectedColor, whether that change comes from code, a binding,
        /// the view or the selection connector.
        /// </summary>
        [DXCommandParameterType(typeof(bool), Description = "SelectedColor")]
        public ICommand Command {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public object CommandParameter {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
        /// <summary>
        /// Defaults to DXColorSelector.DefaultColors. A new value goes to the view, if one exists,
        /// and always to the selection connector.
        /// </summary>
        public IEnumerable<Color> ItemsSource {
            get => (IEnumerable<Color>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }
        /// <summary>
        /// TwoWay by default. Taps in the view and selection changes from the connector both write
        /// back to this property, so a bound source is updated as well.
        /// </summary>
        public Color SelectedColor {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }
        /// <summary>
        /// TwoWay by default and kept alongside SelectedColor, since OnSelectionChanged sets both
        /// from the same selection.
        /// </summary>
        public int SelectedIndex {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }
        public double ItemWidth {
            get => (double)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }
        public double ItemHeight {
            get => (double)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }
        public CornerRadius ItemCornerRadius {
            get => (CornerRadius)GetValue(ItemCornerRadiusProperty);
            set => SetValue(ItemCornerRadiusProperty, value);
        }
        public Thickness SelectionBorderThickness {
            get => (Thickness)GetValue(SelectionBorderThicknessProperty);
            set => SetValue(SelectionBorderThicknessProperty, value);
        }
        public CornerRadius SelectionBorderCornerRadius {
            get => (CornerRadius)GetValue(SelectionBorderCornerRadiusProperty);
            set => SetValue(SelectionBorderCornerRadiusProperty, value);
        }
        public Color SelectionBorderColor {
            get => (Color)GetValue(SelectionBorderColorProperty);
            set => SetValue(SelectionBorderColorProperty, value);
        }
        public Thickness SelectionBorderPadding {
            get => (Thickness)GetValue(SelectionBorderPaddingProperty);
            set => SetValue(SelectionBorderPaddingProperty, value);
        }
        public double Spacing {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }
        public TimeSpan AnimationDuration {
            get => (TimeSpan)GetValue(AnimationDurationProperty);
            set => SetValue(AnimationDurationProperty, value);
        }
        public EasingFunctionBase AnimationEasing {
            get => (EasingFunctionBase)GetValue(AnimationEasingProperty);
            set => SetValue(AnimationEasingProperty, value);
        }
        public double PressedScale {
            get => (double)GetValue(PressedScaleProperty);
            set => SetValue(PressedScaleProperty, value);
        }

        /// <summary>
        /// The members from here to VerticalOptions redeclare base properties with new and pass
        /// straight through to them. The matching static fields below alias the base's
        /// BindableProperty objects, so bindings on either name reach the same property.
        /// </summary>
        new public bool IsEnabled {
            get => base.IsEnabled;
            set => base.IsEnabled = value;
        }
        new public Thickness Margin {
            get => base.Margin;
            set => base.Margin = value;
        }
        new public bool IsClippedToBounds {
            get => base.IsClippedToBounds;
            set => base.IsClippedToBounds = value;
        }
        new public Thickness Padding {
            get => base.Padding;
            set => base.Padding = value;
        }
        new public Thickness BorderThickness {
            get => base.BorderThickness;
            set => base.BorderThickness = value;
        }
        new public CornerRadius CornerRadius {
            get => base.CornerRadius;
            set => base.CornerRadius = value;
        }
        new public Color BorderColor {
            get => base.BorderColor;
            set => base.BorderColor = value;
        }
        new public Color BackgroundColor {
            get => base.BackgroundColor;
            set => base.BackgroundColor = value;
        }
        new public Brush Background {
            get => base.Background;
            set => base.Background = value;
        }
        new public double WidthRequest {
            get => base.WidthRequest;
            set => base.WidthRequest = value;
        }
        new public double HeightRequest {
            get => base.HeightRequest;
            set => base.HeightRequest = value;
        }
        new public double MinimumWidthRequest {
            get => base.MinimumWidthRequest;
            set => base.MinimumWidthRequest = value;
        }
        new public double MinimumHeightRequest {
            get => base.MinimumHeightRequest;
            set => base.MinimumHeightRequest = value;
        }
        new public double MaximumWidthRequest {
            get => base.MaximumWidthRequest;
            set => base.MaximumWidthRequest = value;
        }
        new public double MaximumHeightRequest {
            get => base.MaximumHeightRequest;
            set => base.MaximumHeightRequest = value;
        }
        new public LayoutOptions HorizontalOptions {
            get => base.HorizontalOptions;
            set => base.HorizontalOptions = value;
        }
        new public LayoutOptions VerticalOptions {
            get => base.VerticalOptions;
            set => base.VerticalOptions = value;
        }

        /// <summary>
        /// Raised from the SelectedColor change callback with the old and new colors, before the
        /// command is executed.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs<Color>>? SelectedColorChanged;

        /// <summary>
        /// The cast holds because CreateView returns a DXColorSelector. The value is null until the
        /// view has been created, which is the case UpdateView checks for.
        /// </summary>
        protected internal new DXColorSelector View => (DXColorSelector)base.View;

        /// <summary>
        /// Registers the properties below for this type. Each change callback receives the owning
        /// item as x, with the old and new values as ov and nv.
        /// </summary>
        static readonly BPRegistrar<ToolbarColorSelector> BP = new BPRegistrar<ToolbarColorSelector>();
        /// <summary>
        /// Setting the command hands it to the command connector, which then drives IsEnabled
        /// through the callback given in OnBeforeCtor.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BP.Create<ICommand>("Command", null,
            (x, ov, nv) => x.CommandConnector.Command = nv, null, null, BindingMode.OneWay);
        public static readonly BindableProperty CommandParameterProperty = BP.Create<object>("CommandParameter", null,
            (x, ov, nv) => x.CommandConnector.CommandParameter = nv, null, null, BindingMode.OneWay);
        /// <summary>
        /// The change callback runs only when the value changes, not for the default palette, which
        /// is why OnAfterCtor passes the initial value to the connector separately.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BP.Create<IEnumerable<Color>>("ItemsSource", DXColorSelector.DefaultColors,
            (x, ov, nv) => {
                x.UpdateView(view => view.ItemsSource = nv);
                x.SelectionConnector.ItemsSource = nv;
            }, null, null, BindingMode.OneWay);
        /// <summary>
        /// Defaults to DXColorSelector's own default. Changes go to OnSelectedColorChanged.
        /// </summary>
        public static readonly BindableProperty SelectedColorProperty = BP.Create<Color>("SelectedColor", (Color)DXColorSelector.SelectedColorProperty.DefaultValue,
            (x, ov, nv) => x.OnSelectedColorChanged(ov, nv), null, null, BindingMode.TwoWay);
        /// <summary>
        /// Routed only to the selection connector, not straight to the view. The view's index is
        /// updated in OnSelectionChanged.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BP.Create<int>("SelectedIndex", (int)DXColorSelector.SelectedIndexProperty.DefaultValue,
            (x, ov, nv) => x.SelectionConnector.SelectedIndex = nv, null, null, BindingMode.TwoWay);
        /// <summary>
        /// The appearance properties from here on only forward to the view and do nothing while it
        /// is absent. InitView supplies their values once the view is created.
        /// </summary>
        public static readonly BindableProperty ItemWidthProperty = BP.Create<double>("ItemWidth", (double)DXColorSelector.ItemWidthProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.ItemWidth = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty ItemHeightProperty = BP.Create<double>("ItemHeight", (double)DXColorSelector.ItemHeightProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.ItemHeight = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty ItemCornerRadiusProperty = BP.Create<CornerRadius>("ItemCornerRadius", (CornerRadius)DXColorSelector.ItemCornerRadiusProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.ItemCornerRadius = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty SelectionBorderThicknessProperty = BP.Create<Thickness>("SelectionBorderThickness", (Thickness)DXColorSelector.SelectionBorderThicknessProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.SelectionBorderThickness = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty SelectionBorderCornerRadiusProperty = BP.Create<CornerRadius>("SelectionBorderCornerRadius", (CornerRadius)DXColorSelector.SelectionBorderCornerRadiusProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.SelectionBorderCornerRadius = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty SelectionBorderColorProperty = BP.Create<Color>("SelectionBorderColor", (Color)DXColorSelector.SelectionBorderColorProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.SelectionBorderColor = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty SelectionBorderPaddingProperty = BP.Create<Thickness>("SelectionBorderPadding", (Thickness)DXColorSelector.SelectionBorderPaddingProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.SelectionBorderPadding = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty SpacingProperty = BP.Create<double>("Spacing", (double)DXColorSelector.SpacingProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.Spacing = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty AnimationDurationProperty = BP.Create<TimeSpan>("AnimationDuration", (TimeSpan)DXColorSelector.AnimationDurationProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.AnimationDuration = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty AnimationEasingProperty = BP.Create<EasingFunctionBase>("AnimationEasing", (EasingFunctionBase)DXColorSelector.AnimationEasingProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.AnimationEasing = nv), null, null, BindingMode.OneWay);
        public static readonly BindableProperty PressedScaleProperty = BP.Create<double>("PressedScale", (double)DXColorSelector.PressedScaleProperty.DefaultValue,
            (x, ov, nv) => x.UpdateView(view => view.PressedScale = nv), null, null, BindingMode.OneWay);

        public static readonly BindableProperty IsEnabledProperty = ToolbarItemBase.IsEnabledProperty;
        public static readonly BindableProperty MarginProperty = ToolbarItemBase.MarginProperty;
        public static readonly BindableProperty IsClippedToBoundsProperty = ToolbarItemBase.IsClippedToBoundsProperty;
        public static readonly BindableProperty PaddingProperty = ToolbarItemBase.PaddingProperty;
        public static readonly BindableProperty BorderThicknessProperty = ToolbarItemBase.BorderThicknessProperty;
        public static readonly BindableProperty CornerRadiusProperty = ToolbarItemBase.CornerRadiusProperty;
        public static readonly BindableProperty BorderColorProperty = ToolbarItemBase.BorderColorProperty;
        public static readonly BindableProperty BackgroundColorProperty = ToolbarItemBase.BackgroundColorProperty;
        public static readonly BindableProperty BackgroundProperty = ToolbarItemBase.BackgroundProperty;
        public static readonly BindableProperty WidthRequestProperty = ToolbarItemBase.WidthRequestProperty;
        public static readonly BindableProperty HeightRequestProperty = ToolbarItemBase.HeightRequestProperty;
        public static readonly BindableProperty MinimumWidthRequestProperty = ToolbarItemBase.MinimumWidthRequestProperty;
        public static readonly BindableProperty MinimumHeightRequestProperty = ToolbarItemBase.MinimumHeightRequestProperty;
        public static readonly BindableProperty MaximumWidthRequestProperty = ToolbarItemBase.MaximumWidthRequestProperty;
        public static readonly BindableProperty MaximumHeightRequestProperty = ToolbarItemBase.MaximumHeightRequestProperty;
        public static readonly BindableProperty HorizontalOptionsProperty = ToolbarItemBase.HorizontalOptionsProperty;
        public static readonly BindableProperty VerticalOptionsProperty = ToolbarItemBase.VerticalOptionsProperty;

        /// <summary>
        /// Creates both connectors. The property callbacks reach them only through the
        /// CommandConnector and SelectionConnector accessors.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            // Each time the connector invokes this callback, IsEnabled is overwritten with its
            // CanExecute result. A manually set IsEnabled therefore lasts only until the next
            // notification.
            commandConnector = new DXCommandConnector(() => IsEnabled = commandConnector.CanExecute);
            selectionConnector = new DXSelectionConnector(this);
            // Every selection change the connector reports is relayed to OnSelectionChanged with
            // the old and new selection bundles.
            selectionConnector.SelectionChanged += (s, e) => OnSelectionChanged(e.OldValue, e.NewValue);
        }
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            // Passes the current ItemsSource, because the ItemsSource callback runs only on a
            // change and so never delivers the default palette.
            SelectionConnector.ItemsSource = ItemsSource;
        }

        /// <summary>
        /// Always a DXColorSelector, which the View property casts back to.
        /// </summary>
        protected override View CreateView() { return new DXColorSelector(); }
        protected override void InitView() {
            base.InitView();
            // The swatches are always laid out in a row here, since no property of this item
            // exposes Orientation.
            View.Orientation = StackOrientation.Horizontal;
            // Every value is copied because UpdateView skipped any callbacks that ran before the
            // view existed. ItemsSource is assigned before SelectedColor and SelectedIndex, so the
            // selection is applied against the current colors.
            View.ItemsSource = ItemsSource;
            View.SelectedColor = SelectedColor;
            View.SelectedIndex = SelectedIndex;
            View.ItemWidth = ItemWidth;
            View.ItemHeight = ItemHeight;
            View.ItemCornerRadius = ItemCornerRadius;
            View.SelectionBorderThickness = SelectionBorderThickness;
            View.SelectionBorderCornerRadius = SelectionBorderCornerRadius;
            View.SelectionBorderColor = SelectionBorderColor;
            View.SelectionBorderPadding = SelectionBorderPadding;
            View.Spacing = Spacing;
            View.AnimationDuration = AnimationDuration;
            View.AnimationEasing = AnimationEasing;
            View.PressedScale = PressedScale;
            // Subscribed after the copies above, so a SelectedColorChanged raised while they are
            // applied is not pushed back. Later taps write the view's color into
            // SelectedColorProperty as a renderer-side value. That reaches TwoWay bindings and
            // runs OnSelectedColorChanged when the color differs.
            View.SelectedColorChanged += (s, e) => MauiReflection.Element.SetValueFromRenderer(this, SelectedColorProperty, e.NewValue);
        }

        DXCommandConnector commandConnector;
        /// <summary>
        /// EnsureCtor is called before the field is read, and the field is assigned only in
        /// OnBeforeCtor. Property callbacks go through this accessor rather than the field.
        /// </summary>
        DXCommandConnector CommandConnector { get { EnsureCtor(); return commandConnector; } }
        DXSelectionConnector selectionConnector;
        /// <summary>
        /// Same pattern as CommandConnector: EnsureCtor first, then the field set up in
        /// OnBeforeCtor.
        /// </summary>
        DXSelectionConnector SelectionConnector { get { EnsureCtor(); return selectionConnector; } }

        /// <summary>
        /// Applies one selection to both the element and the view, index first and then color. A
        /// null SelectedItem passes through as a null color, and an item that is not a Color makes
        /// the cast throw.
        /// </summary>
        void OnSelectionChanged(DXSelectionBundle ov, DXSelectionBundle nv) {
            MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, nv.SelectedIndex);
            // Writing SelectedColor this way runs OnSelectedColorChanged when the color changes.
            // The event and the command therefore follow connector-driven selection too.
            MauiReflection.Element.SetValueFromRenderer(this, SelectedColorProperty, (Color?)nv.SelectedItem);
            // The view is updated only after the element properties, and only if the view exists.
            // Otherwise InitView picks up the stored values later.
            UpdateView(x => x.SelectedIndex = nv.SelectedIndex);
            UpdateView(x => x.SelectedColor = (Color?)nv.SelectedItem);
        }
        /// <summary>
        /// Runs in a fixed order: first the connector takes nv, then the event is raised, then the
        /// command runs. Event handlers and the command see a connector that already holds the new
        /// color.
        /// </summary>
        void OnSelectedColorChanged(Color ov, Color nv) {
            SelectionConnector.SelectedItem = nv;
            SelectedColorChanged?.Invoke(this, new ValueChangedEventArgs<Color>(ov, nv));
            // Passes the current SelectedColor and true to the command connector, which matches
            // the bool parameter type declared on Command.
            CommandConnector.Execute(SelectedColor, true);
        }
        /// <summary>
        /// Actions on the view are skipped while View is null. Nothing is lost, because InitView
        /// later applies the stored property values.
        /// </summary>
        void UpdateView(Action<DXColorSelector> action) { if(View != null) action(View); }
    }
}
