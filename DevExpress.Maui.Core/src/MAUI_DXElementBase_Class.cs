/*
 * Base classes for the library's elements, views and controls. DXElementBase keeps one
 * merged-style object per instance: the constructor creates it, and the Style property's change
 * callback hands each new Style to it. DXViewBase makes the base core's clipping, padding, border
 * and corner properties public and adds ColorTo, an animated change of background and border
 * color. OnUnloaded aborts that animation when the view is unloaded. DXControlBase turns on user
 * interaction and exposes the tap events.
 */
namespace DevExpress.Maui.Core {
    using DevExpress.Maui.Core.Internal;
    using Microsoft.Maui.Controls;

    public abstract class DXElementBase : DXElementBaseCore {
        public static readonly BindableProperty StyleProperty;
        /// <summary>
        /// Created in the constructor, before any Style value can be set, and used by the Style
        /// change callback.
        /// </summary>
        readonly object mergedStyle;
        public Style Style {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }
        public new bool IsLoaded => base.IsLoaded;
        public new event System.EventHandler Loaded { add => base.Loaded += value; remove => base.Loaded -= value; }
        public new event System.EventHandler Unloaded { add => base.Unloaded += value; remove => base.Unloaded -= value; }
        static DXElementBase() {
            var r = new BPRegistrar<DXElementBase>();
            StyleProperty = r.Create<Style>("Style", null, (x, ov, nv) => { MauiReflection.MergedStyle.SetStyle(x.mergedStyle, nv); });
        }
        public DXElementBase() {
            this.mergedStyle = MauiReflection.MergedStyle.Create(GetType(), this);
        }
    }

    public abstract class DXViewBase : DXViewBaseCore {
        public new static readonly BindableProperty IsClippedToBoundsProperty = DXViewBaseCore.IsClippedToBoundsProperty;
        public new static readonly BindableProperty PaddingProperty = DXViewBaseCore.PaddingProperty;
        public new static readonly BindableProperty BorderThicknessProperty = DXViewBaseCore.BorderThicknessProperty;
        public new static readonly BindableProperty CornerRadiusProperty = DXViewBaseCore.CornerRadiusProperty;
        public new static readonly BindableProperty BorderColorProperty = DXViewBaseCore.BorderColorProperty;
        public new bool IsClippedToBounds { get => base.IsClippedToBounds; set => base.IsClippedToBounds = value; }
        /// <summary>
        /// Animates from the current colors to the targets over duration milliseconds, in 16 ms
        /// steps. A current color that is null or transparent starts as the target with alpha 0, so
        /// the color fades in. A null target leaves that color untouched. Any earlier ColorTo
        /// animation is aborted first, so two calls never fight over the same colors.
        /// </summary>
        public async System.Threading.Tasks.Task ColorTo(Microsoft.Maui.Graphics.Color borderColor, Microsoft.Maui.Graphics.Color backgroundColor, int duration) {
            var oldBackgroundColor = base.BackgroundColor.IsNullOrTransparent() ? backgroundColor?.WithAlpha(0f) : base.BackgroundColor;
            var oldBorderColor = BorderColor.IsNullOrTransparent() ? borderColor?.WithAlpha(0f) : BorderColor;
            this.AbortAnimation("ColorTo");
            await DXVisualStateConnector.Animate(this, "ColorTo", c => {
                // The cast sets the VisualElement property directly, so the write bypasses any
                // hiding member on a derived class.
                if(backgroundColor is not null) ((VisualElement)this).BackgroundColor = DXVisualStateConnector.Interpolate(oldBackgroundColor, backgroundColor, c);
                if(borderColor is not null) BorderColor = DXVisualStateConnector.Interpolate(oldBorderColor, borderColor, c);
            }, 16u, (uint)duration, null);
        }
        protected override void OnUnloaded(object sender, System.EventArgs e) {
            base.OnUnloaded(sender, e);
            // Stops a running ColorTo so it does not keep writing colors to a view that has left
            // the visual tree.
            this.AbortAnimation("ColorTo");
        }
        public new Microsoft.Maui.Thickness Padding { get => base.Padding; set => base.Padding = value; }
        public new Microsoft.Maui.Thickness BorderThickness { get => base.BorderThickness; set => base.BorderThickness = value; }
        public new Microsoft.Maui.CornerRadius CornerRadius { get => base.CornerRadius; set => base.CornerRadius = value; }
        public new Microsoft.Maui.Graphics.Color BorderColor { get => base.BorderColor; set => base.BorderColor = value; }
    }

    /// <summary>
    ///  The base class for specialized UI control classes.
    /// </summary>
    public abstract class DXControlBase : DXViewBase {
        protected DXControlBase() { }
        /// <summary>
        /// Sealed to true, so every derived control receives input.
        /// </summary>
        protected sealed internal override bool UserInteractionEnabled => true;
        public new event System.EventHandler<DXTapEventArgs> Tap { add => base.Tap += value; remove => base.Tap -= value; }
        public new event System.EventHandler<DXTapEventArgs> TapPressed { add => base.TapPressed += value; remove => base.TapPressed -= value; }
        public new event System.EventHandler<DXTapEventArgs> TapReleased { add => base.TapReleased += value; remove => base.TapReleased -= value; }
    }
}
