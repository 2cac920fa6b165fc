/*
 * Keeps a toolbar item's layout and appearance settings as bindable properties and mirrors them
 * onto the item's View. Each property's change callback forwards the new value through UpdateView,
 * which does nothing while View is null, or through UpdateDXViewBase, which acts only when View is
 * a DXViewBase. InitView later copies the stored values onto the view, so values set before the
 * view existed still reach it. Placement changes only raise PlacementChanged, while IsVisible
 * changes update the view and then raise IsVisibleChanged. Most properties are protected, so each
 * derived item decides which ones to expose publicly.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.ComponentModel;
namespace DevExpress.Maui.Controls {
    public abstract class ToolbarItemBase : ToolbarElementBase {
        /// <summary>
        /// Defaults to ToolStrip. Its callback never touches View and only notifies
        /// PlacementChanged subscribers, who are responsible for moving the item.
        /// </summary>
        public static readonly BindableProperty PlacementProperty = new BPRegistrar<ToolbarItemBase>()
            .Create<ToolbarItemPlacement>(nameof(Placement), ToolbarItemPlacement.ToolStrip,
                (x, _, __) => x.OnPlacementChanged(), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// Defaults to true. The callback both updates View and raises IsVisibleChanged, unlike the
        /// purely visual properties below.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(IsVisible), true, (x, ov, nv) => x.OnIsVisibleChanged(ov, nv), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// Protected like the rest of the appearance group; a derived item must expose it for
        /// callers to set it.
        /// </summary>
        protected static readonly BindableProperty IsEnabledProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(IsEnabled), true, (x, ov, nv) => x.UpdateView(v => v.IsEnabled = nv), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// Size defaults are read from VisualElement's own registered defaults, so an item that
        /// never sets them leaves the view at its stock sizing. The cast is needed because
        /// DefaultValue is typed as object.
        /// </summary>
        protected static readonly BindableProperty WidthRequestProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(WidthRequest), (double)VisualElement.WidthRequestProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.WidthRequest = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty HeightRequestProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(HeightRequest), (double)VisualElement.HeightRequestProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.HeightRequest = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty MinimumWidthRequestProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(MinimumWidthRequest), (double)VisualElement.MinimumWidthRequestProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.MinimumWidthRequest = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty MinimumHeightRequestProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(MinimumHeightRequest), (double)VisualElement.MinimumHeightRequestProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.MinimumHeightRequest = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty MaximumWidthRequestProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(MaximumWidthRequest), (double)VisualElement.MaximumWidthRequestProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.MaximumWidthRequest = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty MaximumHeightRequestProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(MaximumHeightRequest), (double)VisualElement.MaximumHeightRequestProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.MaximumHeightRequest = nv), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// Layout option defaults come from View's registered defaults for the same reason as the
        /// size properties.
        /// </summary>
        protected static readonly BindableProperty HorizontalOptionsProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(HorizontalOptions), (LayoutOptions)View.HorizontalOptionsProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.HorizontalOptions = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty VerticalOptionsProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(VerticalOptions), (LayoutOptions)View.VerticalOptionsProperty.DefaultValue, (x, ov, nv) => x.UpdateView(v => v.VerticalOptions = nv), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// default(Thickness) is a zero margin. For BackgroundColor and Background below,
        /// default(Color) and default(Brush) are null because both are reference types.
        /// </summary>
        protected static readonly BindableProperty MarginProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(Margin), default(Thickness), (x, ov, nv) => x.UpdateView(v => v.Margin = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty BackgroundColorProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(BackgroundColor), default(Color), (x, ov, nv) => x.UpdateView(v => v.BackgroundColor = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty BackgroundProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(Background), default(Brush), (x, ov, nv) => x.UpdateView(v => v.Background = nv), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// This property and the four after it reach the view only through UpdateDXViewBase, so for
        /// a view that is not a DXViewBase the value is stored but has no effect. The default of
        /// true is set here, not read from DXViewBase.
        /// </summary>
        protected static readonly BindableProperty IsClippedToBoundsProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(IsClippedToBounds), true, (x, ov, nv) => x.UpdateDXViewBase(view => view.IsClippedToBounds = nv), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// The defaults for Padding, BorderThickness and CornerRadius are read from DXViewBase's
        /// registered defaults, so an untouched item matches a plain DXViewBase.
        /// </summary>
        protected static readonly BindableProperty PaddingProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(Padding), (Thickness)DXViewBase.PaddingProperty.DefaultValue, (x, ov, nv) => x.UpdateDXViewBase(view => view.Padding = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty BorderThicknessProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(BorderThickness), (Thickness)DXViewBase.BorderThicknessProperty.DefaultValue, (x, ov, nv) => x.UpdateDXViewBase(view => view.BorderThickness = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty CornerRadiusProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(CornerRadius), (CornerRadius)DXViewBase.CornerRadiusProperty.DefaultValue, (x, ov, nv) => x.UpdateDXViewBase(view => view.CornerRadius = nv), bindingMode: BindingMode.OneWay);
        protected static readonly BindableProperty BorderColorProperty = new BPRegistrar<ToolbarItemBase>()
            .Create(nameof(BorderColor), default(Color), (x, ov, nv) => x.UpdateDXViewBase(view => view.BorderColor = nv), bindingMode: BindingMode.OneWay);
        public ToolbarItemPlacement Placement {
            get { return (ToolbarItemPlacement)GetValue(PlacementProperty); }
            set { SetValue(PlacementProperty, value); }
        }
        public bool IsVisible {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }
        protected bool IsEnabled {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }
        protected double WidthRequest {
            get { return (double)GetValue(WidthRequestProperty); }
            set { SetValue(WidthRequestProperty, value); }
        }
        protected double HeightRequest {
            get { return (double)GetValue(HeightRequestProperty); }
            set { SetValue(HeightRequestProperty, value); }
        }
        protected double MinimumWidthRequest {
            get { return (double)GetValue(MinimumWidthRequestProperty); }
            set { SetValue(MinimumWidthRequestProperty, value); }
        }
        protected double MinimumHeightRequest {
            get { return (double)GetValue(MinimumHeightRequestProperty); }
            set { SetValue(MinimumHeightRequestProperty, value); }
        }
        protected double MaximumWidthRequest {
            get { return (double)GetValue(MaximumWidthRequestProperty); }
            set { SetValue(MaximumWidthRequestProperty, value); }
        }
        protected double MaximumHeightRequest {
            get { return (double)GetValue(MaximumHeightRequestProperty); }
            set { SetValue(MaximumHeightRequestProperty, value); }
        }
        protected LayoutOptions HorizontalOptions {
            get { return (LayoutOptions)GetValue(HorizontalOptionsProperty); }
            set { SetValue(HorizontalOptionsProperty, value); }
        }
        protected LayoutOptions VerticalOptions {
            get { return (LayoutOptions)GetValue(VerticalOptionsProperty); }
            set { SetValue(VerticalOptionsProperty, value); }
        }
        protected Thickness Margin {
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }
        protected Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        protected Brush Background {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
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
        /// <summary>
        /// protected internal makes these events reachable from the same assembly as well as from
        /// derived types. Both carry EventArgs.Empty, so handlers must read the new value from the
        /// sender.
        /// </summary>
        protected internal event EventHandler PlacementChanged;
        protected internal event EventHandler IsVisibleChanged;
        /// <summary>
        /// Runs after base.InitView and dereferences View without a null check, unlike the change
        /// callbacks. This makes it the point where values stored while View was null are finally
        /// applied. The copying order has no dependencies between properties.
        /// </summary>
        protected override void InitView() {
            base.InitView();
            View.IsVisible = IsVisible;
            View.IsEnabled = IsEnabled;
            View.WidthRequest = WidthRequest;
            View.HeightRequest = HeightRequest;
            View.MinimumWidthRequest = MinimumWidthRequest;
            View.MinimumHeightRequest = MinimumHeightRequest;
            View.MaximumWidthRequest = MaximumWidthRequest;
            View.MaximumHeightRequest = MaximumHeightRequest;
            View.HorizontalOptions = HorizontalOptions;
            View.VerticalOptions = VerticalOptions;
            View.Margin = Margin;
            View.BackgroundColor = BackgroundColor;
            View.Background = Background;
            // The border, padding, corner and clipping settings apply only to DXViewBase views,
            // matching the guard in UpdateDXViewBase.
            if(View is DXViewBase view) {
                view.IsClippedToBounds = IsClippedToBounds;
                view.Padding = Padding;
                view.BorderThickness = BorderThickness;
                view.CornerRadius = CornerRadius;
                view.BorderColor = BorderColor;
            }
        }
        /// <summary>
        /// Change callbacks may fire before the view exists, for example when XAML sets properties
        /// during construction. Skipping them here is harmless because InitView later copies the
        /// stored value.
        /// </summary>
        void UpdateView(Action<View> action) {
            if(View != null)
                action(View);
        }
        /// <summary>
        /// The type pattern also fails when View is null, so this helper needs no separate null
        /// check.
        /// </summary>
        void UpdateDXViewBase(Action<DXViewBase> action) {
            if(View is DXViewBase view)
                action(view);
        }
        /// <summary>
        /// Carries no old or new value. For example, switching from ToolStrip to another placement
        /// only signals that a change happened.
        /// </summary>
        void OnPlacementChanged() {
            PlacementChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// The view is updated before the event is raised, so handlers already see View.IsVisible
        /// equal to nv.
        /// </summary>
        void OnIsVisibleChanged(bool ov, bool nv) {
            UpdateView(view => view.IsVisible = nv);
            IsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
