/*
 * Draws a thin line, horizontal or vertical, as a view whose background is the line's color. Each
 * separator property has a change callback, and these all feed the same helpers: UpdateMargin
 * turns the cap and side margins into Margin, UpdateSize turns Length and Thickness into width and
 * height requests, and UpdateCoreProperties sets the rounding and background. OnAfterCtor runs
 * Update once, so the default values reach Margin and the size requests before the first layout.
 * The IView alignment overrides keep a Fill alignment from stretching the line across its
 * thickness, and the nested Appearance class resolves the color from Color, then BackgroundColor,
 * then the theme.
 */
namespace DevExpress.Maui.Core {
    using System;
    using System.ComponentModel;
    using System.Linq;
    using DevExpress.Maui.Core.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Microsoft.Maui.Primitives;
    using Color = Microsoft.Maui.Graphics.Color;
    using Size = Microsoft.Maui.Graphics.Size;
    using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;
    public class DXSeparator : DXViewBaseCore, IView {
        public static readonly BindableProperty OrientationProperty;
        public static readonly BindableProperty ThicknessProperty;
        public static readonly BindableProperty ColorProperty;
        public static readonly BindableProperty CapMarginProperty;
        public static readonly BindableProperty SideMarginProperty;
        public static readonly BindableProperty LengthProperty;
        public static readonly BindableProperty MinimumLengthProperty;
        public static readonly BindableProperty MaximumLengthProperty;
        /// <summary>
        /// The inherited layout and background properties below are re-exposed but hidden from the
        /// editor, because UpdateMargin, UpdateSize and the Appearance color resolution overwrite
        /// or absorb them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty BackgroundProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty BackgroundColorProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty MarginProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty WidthRequestProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty HeightRequestProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty MinimumWidthRequestProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty MinimumHeightRequestProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty MaximumWidthRequestProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty MaximumHeightRequestProperty;
        public StackOrientation Orientation {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        public double Thickness {
            get { return (double)GetValue(ThicknessProperty); }
            set { SetValue(ThicknessProperty, value); }
        }
        public Color Color {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
        /// <summary>
        /// CapMargin.Width and CapMargin.Height become the gaps before and after the line's two
        /// ends (left and right when horizontal).
        /// </summary>
        [TypeConverter(typeof(SizeWithSingleValueTypeConverter))]
        public Size CapMargin {
            get { return (Size)GetValue(CapMarginProperty); }
            set { SetValue(CapMarginProperty, value); }
        }
        /// <summary>
        /// SideMargin.Width and SideMargin.Height become the gaps on the line's two long sides (top
        /// and bottom when horizontal).
        /// </summary>
        [TypeConverter(typeof(SizeWithSingleValueTypeConverter))]
        public Size SideMargin {
            get { return (Size)GetValue(SideMarginProperty); }
            set { SetValue(SideMarginProperty, value); }
        }
        /// <summary>
        /// Size along the line's axis, sent to WidthRequest when horizontal or HeightRequest when
        /// vertical; the default of -1 leaves the request unset.
        /// </summary>
        public double Length {
            get { return (double)GetValue(LengthProperty); }
            set { SetValue(LengthProperty, value); }
        }
        public double MinimumLength {
            get { return (double)GetValue(MinimumLengthProperty); }
            set { SetValue(MinimumLengthProperty, value); }
        }
        public double MaximumLength {
            get { return (double)GetValue(MaximumLengthProperty); }
            set { SetValue(MaximumLengthProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Brush Background { get => base.Background; set => base.Background = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Color BackgroundColor { get => base.BackgroundColor; set => base.BackgroundColor = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Thickness Margin { get => base.Margin; set => base.Margin = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new double WidthRequest { get => base.WidthRequest; set => base.WidthRequest = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new double HeightRequest { get => base.HeightRequest; set => base.HeightRequest = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new double MinimumWidthRequest { get => base.MinimumWidthRequest; set => base.MinimumWidthRequest = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new double MinimumHeightRequest { get => base.MinimumHeightRequest; set => base.MinimumHeightRequest = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new double MaximumWidthRequest { get => base.MaximumWidthRequest; set => base.MaximumWidthRequest = value; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new double MaximumHeightRequest { get => base.MaximumHeightRequest; set => base.MaximumHeightRequest = value; }
        /// <summary>
        /// The base appearance object is always created by CreateActualAppearance, so this cast to
        /// the derived Appearance holds.
        /// </summary>
        protected new Appearance ActualAppearance => (Appearance)base.ActualAppearance;
        protected override Appearance CreateActualAppearance() => new Appearance(this);
        /// <summary>
        /// Binds the hidden public fields to the standard VisualElement and View properties, then
        /// registers the separator properties. Orientation re-runs margin and size together because
        /// both depend on the axis. Thickness also refreshes core properties because the corner
        /// radius depends on it. Color only needs the background refreshed.
        /// </summary>
        static DXSeparator() {
            BackgroundProperty = VisualElement.BackgroundProperty;
            BackgroundColorProperty = VisualElement.BackgroundColorProperty;
            MarginProperty = View.MarginProperty;
            WidthRequestProperty = VisualElement.WidthRequestProperty;
            HeightRequestProperty = VisualElement.HeightRequestProperty;
            MinimumWidthRequestProperty = VisualElement.MinimumWidthRequestProperty;
            MinimumHeightRequestProperty = VisualElement.MinimumHeightRequestProperty;
            MaximumWidthRequestProperty = VisualElement.MaximumWidthRequestProperty;
            MaximumHeightRequestProperty = VisualElement.MaximumHeightRequestProperty;
            var r = new BPRegistrar<DXSeparator>();
            OrientationProperty = r.Create<StackOrientation>(nameof(Orientation), StackOrientation.Horizontal, (x, ov, nv) => { x.Update(); });
            ThicknessProperty = r.Create<double>(nameof(Thickness), 1, (x, ov, nv) => { x.Update(true); });
            ColorProperty = r.Create<Color>(nameof(Color), null, (x, ov, nv) => { x.UpdateCoreProperties(); });
            CapMarginProperty = r.Create<Size>(nameof(CapMargin), (Size)default, (x, ov, nv) => { x.UpdateMargin(); });
            // new Size(4) sets both width and height to 4, so a default horizontal separator gets
            // Margin (0,4,0,4).
            SideMarginProperty = r.Create<Size>(nameof(SideMargin), new Size(4), (x, ov, nv) => { x.UpdateMargin(); });
            LengthProperty = r.Create<double>(nameof(Length), -1, (x, ov, nv) => { x.UpdateSize(); });
            MinimumLengthProperty = r.Create<double>(nameof(MinimumLength), -1, (x, ov, nv) => { x.UpdateSize(); });
            MaximumLengthProperty = r.Create<double>(nameof(MaximumLength), double.PositiveInfinity, (x, ov, nv) => { x.UpdateSize(); });
        }
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            // Applies the default margins and size requests once; the property callbacks only fire
            // when a value changes.
            Update();
        }
        protected override void UpdateAppearanceDefaultValues() {
            ActualAppearance.DefaultColor = ThemeManager.Theme.Scheme.OutlineVariant;
        }
        /// <summary>
        /// Thicknesses above 1 get a CornerRadius of 100, which rounds the line's ends; a thickness
        /// of exactly 1 keeps square corners. Border and padding are cleared, so the background
        /// alone draws the line.
        /// </summary>
        protected override void UpdateCoreProperties() {
            CoreIsClippedToBounds = false;
            CoreBorderThickness = (Thickness)default;
            CoreCornerRadius = ((Thickness > 1) ? new CornerRadius(100) : (CornerRadius)default);
            CoreBorderColor = null;
            CoreHorizontalContentAlignment = Microsoft.Maui.Controls.LayoutAlignment.Fill;
            CoreVerticalContentAlignment = Microsoft.Maui.Controls.LayoutAlignment.Fill;
            CorePadding = (Thickness)default;
            CoreBackground = ActualAppearance.Background;
        }
        /// <summary>
        /// Measures only the thickness across the axis and 0 along it, clamped to the available
        /// size. For example, a horizontal line of thickness 2 offered 300x50 returns (0,2). Its
        /// length then comes from WidthRequest or from the layout's alignment.
        /// </summary>
        protected override Size MeasureCore(Size s) {
            var containerSize = Orientation == StackOrientation.Horizontal ? new Size(0, Thickness) : new Size(Thickness, 0);
            containerSize.Width = Math.Min(containerSize.Width, s.Width); 
            containerSize.Height = Math.Min(containerSize.Height, s.Height);
            return containerSize;
        }
        /// <summary>
        /// Pass true to refresh the core properties as well, which is needed when Thickness changes
        /// the corner radius. InvalidateMeasure runs last, so the layout sees the new requests.
        /// </summary>
        void Update(bool updateCoreProperties = false) {
            UpdateMargin();
            UpdateSize();
            if(updateCoreProperties) UpdateCoreProperties();
            InvalidateMeasure(false);
        }
        void UpdateMargin() {
            // Left and right come from CapMargin and top and bottom from SideMargin. For a
            // vertical line the value goes through Inverse, so the caps and sides apply along the
            // other axis.
            var v = new Thickness(CapMargin.Width, SideMargin.Width, CapMargin.Height, SideMargin.Height);
            if(Orientation == StackOrientation.Vertical) v = v.Inverse();
            Margin = v;
        }
        /// <summary>
        /// The request on the line's axis gets Length, MinimumLength and MaximumLength. The cross
        /// axis gets Thickness, with its minimum reset to -1 and its maximum to infinity. This way,
        /// switching Orientation leaves no old length limits on the wrong axis.
        /// </summary>
        void UpdateSize() {
            var width = Orientation == StackOrientation.Horizontal ? Length : Thickness;
            var height = Orientation == StackOrientation.Vertical ? Length : Thickness;
            var minimumWidth = Orientation == StackOrientation.Horizontal ? MinimumLength : -1d;
            var minimumHeight = Orientation == StackOrientation.Vertical ? MinimumLength : -1d;
            var maximumWidth = Orientation == StackOrientation.Horizontal ? MaximumLength : double.PositiveInfinity;
            var maximumHeight = Orientation == StackOrientation.Vertical ? MaximumLength : double.PositiveInfinity;
            WidthRequest = width;
            HeightRequest = height;
            MinimumWidthRequest = minimumWidth;
            MinimumHeightRequest = minimumHeight;
            MaximumWidthRequest = maximumWidth;
            MaximumHeightRequest = maximumHeight;
        }
        /// <summary>
        /// A vertical separator with HorizontalOptions Fill is reported to the layout as Center, so
        /// it keeps its Thickness width instead of being stretched across the cell.
        /// </summary>
        LayoutAlignment IView.HorizontalLayoutAlignment {
            get {
                var v = HorizontalOptions.Alignment;
                if(Orientation == StackOrientation.Vertical && v == Microsoft.Maui.Controls.LayoutAlignment.Fill) v = Microsoft.Maui.Controls.LayoutAlignment.Center;
                return ToCoreLayoutAlignment(v);
            }
        }
        /// <summary>
        /// The same rule for a horizontal separator: a vertical Fill becomes Center, centering a
        /// thickness-2 line in a 50-high row.
        /// </summary>
        LayoutAlignment IView.VerticalLayoutAlignment {
            get {
                var v = VerticalOptions.Alignment;
                if(Orientation == StackOrientation.Horizontal && v == Microsoft.Maui.Controls.LayoutAlignment.Fill) v = Microsoft.Maui.Controls.LayoutAlignment.Center;
                return ToCoreLayoutAlignment(v);
            }
        }
        /// <summary>
        /// Maps the Controls alignment enum to the core Primitives enum; any unrecognized value
        /// falls back to Start.
        /// </summary>
        LayoutAlignment ToCoreLayoutAlignment(Microsoft.Maui.Controls.LayoutAlignment v) {
            switch(v) {
                case Microsoft.Maui.Controls.LayoutAlignment.Start: return LayoutAlignment.Start;
                case Microsoft.Maui.Controls.LayoutAlignment.End: return LayoutAlignment.End;
                case Microsoft.Maui.Controls.LayoutAlignment.Center: return LayoutAlignment.Center;
                case Microsoft.Maui.Controls.LayoutAlignment.Fill: return LayoutAlignment.Fill;
                default: return LayoutAlignment.Start;
            }
        }
        protected class Appearance : DXViewBaseCore.Appearance {
            protected new DXSeparator Owner => (DXSeparator)base.Owner;
            public Appearance(DXSeparator owner) : base(owner) {
                DefaultHorizontalContentAlignment = DefaultVerticalContentAlignment = Microsoft.Maui.Controls.LayoutAlignment.Center;
            }
            /// <summary>
            /// Theme fallback color, set from the scheme's OutlineVariant in
            /// UpdateAppearanceDefaultValues.
            /// </summary>
            public Color DefaultColor { get; set; }
            /// <summary>
            /// The explicit Color property wins, then BackgroundColor, then the theme default, so a
            /// null Color still draws a visible line.
            /// </summary>
            public Color Color => Owner.Color ?? Owner.BackgroundColor ?? DefaultColor;
            public DXBrushConnector.ColorOrBrush Background => new DXBrushConnector.ColorOrBrush(Color, BackgroundBrush);
        }
    }
}
