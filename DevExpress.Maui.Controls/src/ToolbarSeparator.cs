/*
 * Declares a toolbar separator whose look is kept in bindable properties and mirrored onto a
 * DXSeparator view. Each property's change callback copies the new value to the view through
 * UpdateView, which does nothing while the view does not exist yet. When the view is created,
 * InitView copies every current value across in one pass. Together these two paths keep the view
 * in step whether a property is set before or after the view exists.
 */
using System;
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    public class ToolbarSeparator : ToolbarItemBase {
        public static readonly BindableProperty ThicknessProperty;
        public static readonly BindableProperty ColorProperty;
        public static readonly BindableProperty CapMarginProperty;
        public static readonly BindableProperty SideMarginProperty;
        public static readonly BindableProperty LengthProperty;
        public static readonly BindableProperty MinimumLengthProperty;
        public static readonly BindableProperty MaximumLengthProperty;
        static ToolbarSeparator() {
            var registrator = new BPRegistrar<ToolbarSeparator>();
            // Each Create call takes the property name, its default and a change callback; for
            // example, Thickness starts at 2 and a later change is forwarded straight to the
            // view's Thickness.
            ThicknessProperty = registrator.Create(nameof(Thickness), 2d, (x, ov, nv) => x.UpdateView(view => view.Thickness = nv));
            ColorProperty = registrator.Create<Color>(nameof(Color), null, (x, ov, nv) => x.UpdateView(view => view.Color = nv));
            // new Size(8) sets both width and height to 8; SideMargin below starts at 4 the same
            // way.
            CapMarginProperty = registrator.Create(nameof(CapMargin), new Size(8), (x, ov, nv) => x.UpdateView(view => view.CapMargin = nv));
            SideMarginProperty = registrator.Create(nameof(SideMargin), new Size(4), (x, ov, nv) => x.UpdateView(view => view.SideMargin = nv));
            // The length defaults are read from DXSeparator's own registered defaults, so a new
            // item and a new view start with the same length values.
            LengthProperty = registrator.Create(nameof(Length), (double)DXSeparator.LengthProperty.DefaultValue, (x, ov, nv) => x.UpdateView(view => view.Length = nv));
            MinimumLengthProperty = registrator.Create(nameof(MinimumLength), (double)DXSeparator.MinimumLengthProperty.DefaultValue, (x, ov, nv) => x.UpdateView(view => view.MinimumLength = nv));
            MaximumLengthProperty = registrator.Create(nameof(MaximumLength), (double)DXSeparator.MaximumLengthProperty.DefaultValue, (x, ov, nv) => x.UpdateView(view => view.MaximumLength = nv));
        }
        public double Thickness { get => (double)GetValue(ThicknessProperty); set => SetValue(ThicknessProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        /// <summary>
        /// The converter controls how a string value, such as one set in XAML, is turned into a
        /// Size.
        /// </summary>
        [TypeConverter(typeof(SizeWithSingleValueTypeConverter))]
        public Size CapMargin { get => (Size)GetValue(CapMarginProperty); set => SetValue(CapMarginProperty, value); }
        [TypeConverter(typeof(SizeWithSingleValueTypeConverter))]
        public Size SideMargin { get => (Size)GetValue(SideMarginProperty); set => SetValue(SideMarginProperty, value); }
        public double Length { get => (double)GetValue(LengthProperty); set => SetValue(LengthProperty, value); }
        public double MinimumLength { get => (double)GetValue(MinimumLengthProperty); set => SetValue(MinimumLengthProperty, value); }
        public double MaximumLength { get => (double)GetValue(MaximumLengthProperty); set => SetValue(MaximumLengthProperty, value); }
        /// <summary>
        /// Hides the base View with a typed cast; this works because CreateView always returns a
        /// DXSeparator.
        /// </summary>
        protected internal new DXSeparator View => (DXSeparator)base.View;
        protected override DXSeparator CreateView() {
            return new DXSeparator();
        }
        /// <summary>
        /// Property changes made before the view existed were skipped by UpdateView, so every value
        /// is copied here.
        /// </summary>
        protected override void InitView() {
            View.BindingContext = this;
            View.IsVisible = IsVisible;
            // Orientation is fixed here and no property of this class exposes it.
            View.Orientation = StackOrientation.Vertical;
            View.Thickness = Thickness;
            View.Color = Color;
            View.CapMargin = CapMargin;
            View.SideMargin = SideMargin;
            View.Length = Length;
            View.MinimumLength = MinimumLength;
            View.MaximumLength = MaximumLength;
        }
        /// <summary>
        /// The null check skips changes made before CreateView has run; InitView applies those
        /// values later.
        /// </summary>
        void UpdateView(Action<DXSeparator> action) {
            if(View != null)
                action(View);
        }
    }
}
