/*
 * Defines bindable appearance settings for data grid items in three levels: a base holding colors,
 * text decoration and font settings, a cell layer adding line thickness, padding and bottom border
 * color, and leaf classes for grid elements. Every property is created through a BPRegistrar typed
 * to its declaring class, and each passes Core.AppearanceBase.RaiseChanged, so a change to any
 * property goes through that one shared callback. Defaults are null colors, zero numbers, zero
 * Thickness and None flags. No property values are read in these classes; they only store
 * settings.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid {
	/// <summary>
	/// Root of the item appearances, shared by the cell-based classes and SwipeItemAppearance, so
	/// its color and font properties exist on every class below.
	/// </summary>
	public abstract class DataGridItemAppearanceBase : Core.AppearanceBase {
		/// <summary>
		/// Each class in this file keeps its own registrar typed to itself, so the properties
		/// declared at each level are created against that level's type.
		/// </summary>
		static readonly BPRegistrar<DataGridItemAppearanceBase> registrar = new BPRegistrar<DataGridItemAppearanceBase>();

		/// <summary>
		/// Color is a reference type, so this default is null rather than a transparent color; the
		/// same holds for every Color property in the file.
		/// </summary>
		public static readonly BindableProperty BackgroundColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(BackgroundColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color BackgroundColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(BackgroundColorProperty); }
			set { SetValue(BackgroundColorProperty, value); }
		}

		public static readonly BindableProperty BorderColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(BorderColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color BorderColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(BorderColorProperty); }
			set { SetValue(BorderColorProperty, value); }
		}

		/// <summary>
		/// Defaults to None, unlike the Color properties, so an unset value reads the same as an
		/// explicit None.
		/// </summary>
		public static readonly BindableProperty TextDecorationsProperty = registrar.Create<TextDecorations>(nameof(TextDecorations), Microsoft.Maui.TextDecorations.None, Core.AppearanceBase.RaiseChanged);
		public TextDecorations TextDecorations {
			get { return (TextDecorations)GetValue(TextDecorationsProperty); }
			set { SetValue(TextDecorationsProperty, value); }
		}

		/// <summary>
		/// Defaults to 0; the FontSizeConverter attribute lets XAML supply the value as a string
		/// that is converted to a double.
		/// </summary>
		public static readonly BindableProperty FontSizeProperty = registrar.Create<double>(nameof(FontSize), default(double), Core.AppearanceBase.RaiseChanged);
		[TypeConverter(typeof(FontSizeConverter))]
		public double FontSize {
			get { return (double)GetValue(FontSizeProperty); }
			set { SetValue(FontSizeProperty, value); }
		}

		public static readonly BindableProperty FontColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(FontColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color FontColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(FontColorProperty); }
			set { SetValue(FontColorProperty, value); }
		}

		public static readonly BindableProperty FontFamilyProperty = registrar.Create<string>(nameof(FontFamily), default(string), Core.AppearanceBase.RaiseChanged);
		public string FontFamily {
			get { return (string)GetValue(FontFamilyProperty); }
			set { SetValue(FontFamilyProperty, value); }
		}

		public static readonly BindableProperty FontAttributesProperty = registrar.Create<FontAttributes>(nameof(FontAttributes), Microsoft.Maui.Controls.FontAttributes.None, Core.AppearanceBase.RaiseChanged);
		public FontAttributes FontAttributes {
			get { return (FontAttributes)GetValue(FontAttributesProperty); }
			set { SetValue(FontAttributesProperty, value); }
		}
	}
	/// <summary>
	/// Adds cell layout settings to the item base; all four cell-like classes below inherit them.
	/// </summary>
	public abstract class CellAppearanceBase : DataGridItemAppearanceBase {
		static readonly BPRegistrar<CellAppearanceBase> registrar = new BPRegistrar<CellAppearanceBase>();
		public static readonly BindableProperty HorizontalLineThicknessProperty = registrar.Create<double>(nameof(HorizontalLineThickness), default(double), Core.AppearanceBase.RaiseChanged);
		public double HorizontalLineThickness {
			get { return (double)GetValue(HorizontalLineThicknessProperty); }
			set { SetValue(HorizontalLineThicknessProperty, value); }
		}

		/// <summary>
		/// default(Thickness) is zero on all four sides.
		/// </summary>
		public static readonly BindableProperty PaddingProperty = registrar.Create<Thickness>(nameof(Padding), default(Thickness), Core.AppearanceBase.RaiseChanged);
		public Thickness Padding {
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}


		public static readonly BindableProperty BottomBorderColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(BottomBorderColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color BottomBorderColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(BottomBorderColorProperty); }
			set { SetValue(BottomBorderColorProperty, value); }
		}
	}
	/// <summary>
	/// Adds no members; it is a distinct type carrying exactly the CellAppearanceBase properties,
	/// as do the two classes after it.
	/// </summary>
	public class GroupRowAppearance : CellAppearanceBase {
	}
	public class TotalSummaryAppearance : CellAppearanceBase {
	}
	public class ColumnHeaderAppearance : CellAppearanceBase {
	}
	/// <summary>
	/// The only leaf class that adds cell content settings: unchecked and checked checkbox colors,
	/// selection colors, and image and checkbox padding, on top of everything inherited.
	/// </summary>
	public class CellAppearance : CellAppearanceBase {
		static readonly BPRegistrar<CellAppearance> registrar = new BPRegistrar<CellAppearance>();

		public static readonly BindableProperty CheckBoxColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(CheckBoxColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color CheckBoxColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(CheckBoxColorProperty); }
			set { SetValue(CheckBoxColorProperty, value); }
		}

		public static readonly BindableProperty CheckedCheckBoxColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(CheckedCheckBoxColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color CheckedCheckBoxColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(CheckedCheckBoxColorProperty); }
			set { SetValue(CheckedCheckBoxColorProperty, value); }
		}

		/// <summary>
		/// SelectionColor and SelectionFontColor are separate properties from BackgroundColor and
		/// FontColor, so selected cells can carry their own pair.
		/// </summary>
		public static readonly BindableProperty SelectionColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(SelectionColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color SelectionColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(SelectionColorProperty); }
			set { SetValue(SelectionColorProperty, value); }
		}

		public static readonly BindableProperty SelectionFontColorProperty = registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(SelectionFontColor), default(Microsoft.Maui.Graphics.Color), Core.AppearanceBase.RaiseChanged);
		public Microsoft.Maui.Graphics.Color SelectionFontColor {
			get { return (Microsoft.Maui.Graphics.Color)GetValue(SelectionFontColorProperty); }
			set { SetValue(SelectionFontColorProperty, value); }
		}

		/// <summary>
		/// ImagePadding and CheckBoxPadding default to zero Thickness, like the Padding inherited
		/// from CellAppearanceBase.
		/// </summary>
		public static readonly BindableProperty ImagePaddingProperty = registrar.Create<Thickness>(nameof(ImagePadding), default(Thickness), Core.AppearanceBase.RaiseChanged);
		public Thickness ImagePadding {
			get { return (Thickness)GetValue(ImagePaddingProperty); }
			set { SetValue(ImagePaddingProperty, value); }
		}


		public static readonly BindableProperty CheckBoxPaddingProperty = registrar.Create<Thickness>(nameof(CheckBoxPadding), default(Thickness), Core.AppearanceBase.RaiseChanged);
		public Thickness CheckBoxPadding {
			get { return (Thickness)GetValue(CheckBoxPaddingProperty); }
			set { SetValue(CheckBoxPaddingProperty, value); }
		}
	}

	/// <summary>
	/// Derives from the item base, not CellAppearanceBase, so it has colors and fonts but no
	/// Padding, HorizontalLineThickness or BottomBorderColor; Width is its only addition.
	/// </summary>
	public class SwipeItemAppearance : DataGridItemAppearanceBase {
		static readonly BPRegistrar<SwipeItemAppearance> registrar = new BPRegistrar<SwipeItemAppearance>();
		/// <summary>
		/// Width defaults to 0, like the other double properties.
		/// </summary>
		public static readonly BindableProperty WidthProperty = registrar.Create<double>(nameof(Width), default(double), Core.AppearanceBase.RaiseChanged);
		public double Width {
			get { return (double)GetValue(WidthProperty); }
			set { SetValue(WidthProperty, value); }
		}
	}
}
