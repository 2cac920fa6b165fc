/*
 * Describes how token chips in the editor look, as a set of bindable style values: fill, border,
 * corner, padding, icon indent, text, icon and font settings, plus a separate color set for the
 * pressed state. A static registrar creates every bindable property once per type, in the static
 * constructor. Each property is registered with the same change callback from the base appearance
 * class. The instance properties are thin typed wrappers over GetValue and SetValue, so bindings,
 * styles and direct assignment all go through the same stored value.
 */
namespace DevExpress.Maui.Editors {
	public class TokenAppearance : DevExpress.Maui.Core.AppearanceBase {
		/// <summary>
		/// Shared registrar used only inside the static constructor to create the fifteen bindable
		/// properties, all keyed to this type.
		/// </summary>
		static readonly DevExpress.Maui.Core.Internal.BPRegistrar<TokenAppearance> builder;
		/// <summary>
		/// Public static identifiers for XAML bindings and styles; they are assigned in the static
		/// constructor, not here, so they stay null until the type has been initialized.
		/// </summary>
		public static readonly Microsoft.Maui.Controls.BindableProperty BackgroundColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty BorderThicknessProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty CornerRadiusProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty PaddingProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty IconIndentProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty TextColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty BorderColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty IconColorProperty;
		/// <summary>
		/// The four Pressed* identifiers mirror the normal background, text, border and icon colors
		/// with independent values; setting one set does not change the other.
		/// </summary>
		public static readonly Microsoft.Maui.Controls.BindableProperty PressedBackgroundColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty PressedTextColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty PressedBorderColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty PressedIconColorProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty FontFamilyProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty FontSizeProperty;
		public static readonly Microsoft.Maui.Controls.BindableProperty FontAttributesProperty;
		/// <summary>
		/// Empty on purpose as a static entry point: calling any static method of a class with an
		/// explicit static constructor runs that constructor first if it has not run yet, so this
		/// forces registration of all properties.
		/// </summary>
		internal static void Init() { }
		/// <summary>
		/// Unset colors return default(Color), which is null for this reference type, so readers
		/// must expect null rather than a transparent color.
		/// </summary>
		public Microsoft.Maui.Graphics.Color BackgroundColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(BackgroundColorProperty); }
			set { SetValue(BackgroundColorProperty, value); }
		}
		/// <summary>
		/// Defaults to 0 until a style or caller sets it.
		/// </summary>
		public double BorderThickness {
			get { return (double)GetValue(BorderThicknessProperty); }
			set { SetValue(BorderThicknessProperty, value); }
		}
		/// <summary>
		/// CornerRadius and Padding default to their all-zero struct values.
		/// </summary>
		public Microsoft.Maui.CornerRadius CornerRadius {
			get { return (Microsoft.Maui.CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color TextColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(TextColorProperty); }
			set { SetValue(TextColorProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color BorderColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(BorderColorProperty); }
			set { SetValue(BorderColorProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color IconColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(IconColorProperty); }
			set { SetValue(IconColorProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color PressedBackgroundColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(PressedBackgroundColorProperty); }
			set { SetValue(PressedBackgroundColorProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color PressedTextColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(PressedTextColorProperty); }
			set { SetValue(PressedTextColorProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color PressedBorderColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(PressedBorderColorProperty); }
			set { SetValue(PressedBorderColorProperty, value); }
		}
		public Microsoft.Maui.Graphics.Color PressedIconColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(PressedIconColorProperty); }
			set { SetValue(PressedIconColorProperty, value); }
		}
		public string FontFamily {
			get { return (string)GetValue(FontFamilyProperty); }
			set { SetValue(FontFamilyProperty, value); }
		}
		/// <summary>
		/// The converter lets string values in XAML be turned into a double for this property;
		/// plain numeric assignment from code bypasses it.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(Microsoft.Maui.Controls.FontSizeConverter))]
		public double FontSize {
			get { return (double)GetValue(FontSizeProperty); }
			set { SetValue(FontSizeProperty, value); }
		}
		/// <summary>
		/// Defaults to FontAttributes.None, the enum's zero value.
		/// </summary>
		public Microsoft.Maui.Controls.FontAttributes FontAttributes {
			get { return (Microsoft.Maui.Controls.FontAttributes)GetValue(FontAttributesProperty); }
			set { SetValue(FontAttributesProperty, value); }
		}
		public Microsoft.Maui.Thickness Padding {
			get { return (Microsoft.Maui.Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}
		/// <summary>
		/// Stored as a plain double with a default of 0; no range is enforced here, so negative
		/// values are accepted.
		/// </summary>
		public double IconIndent {
			get { return (double)GetValue(IconIndentProperty); }
			set { SetValue(IconIndentProperty, value); }
		}
		public TokenAppearance() { }
		/// <summary>
		/// The registrar has to be created before any Create call, which is why it is the first
		/// statement; each later line assigns one static readonly field that can only be set here.
		/// </summary>
		static TokenAppearance() {
			builder = new DevExpress.Maui.Core.Internal.BPRegistrar<TokenAppearance>();
			// Every property passes AppearanceBase.RaiseChanged as its change callback, so a new
			// property added here should follow the same pattern to behave like its siblings.
			BackgroundColorProperty = builder.Create(nameof(BackgroundColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			BorderThicknessProperty = builder.Create(nameof(BorderThickness), default(double), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			CornerRadiusProperty = builder.Create(nameof(CornerRadius), default(Microsoft.Maui.CornerRadius), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			PaddingProperty = builder.Create(nameof(Padding), default(Microsoft.Maui.Thickness), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			IconIndentProperty = builder.Create(nameof(IconIndent), default(double), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			TextColorProperty = builder.Create(nameof(TextColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			BorderColorProperty = builder.Create(nameof(BorderColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			IconColorProperty = builder.Create(nameof(IconColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			PressedBackgroundColorProperty = builder.Create(nameof(PressedBackgroundColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			PressedTextColorProperty = builder.Create(nameof(PressedTextColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			PressedBorderColorProperty = builder.Create(nameof(PressedBorderColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			PressedIconColorProperty = builder.Create(nameof(PressedIconColor), default(Microsoft.Maui.Graphics.Color), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			// FontFamily defaults to null, meaning no family has been set.
			FontFamilyProperty = builder.Create(nameof(FontFamily), default(string), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
			FontSizeProperty = builder.Create(nameof(FontSize), default(double), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
		    FontAttributesProperty = builder.Create(nameof(FontAttributes), default(Microsoft.Maui.Controls.FontAttributes), DevExpress.Maui.Core.AppearanceBase.RaiseChanged);
		}
	}
}
