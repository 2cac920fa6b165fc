/*
 * Defines a text editor with display format, input mask, autofill, and prefix or suffix affixes,
 * all stored as bindable properties with registered defaults. Its ActualAppearance is a
 * TextEditActualAppearance created by the CreateActualAppearance override. An internal
 * DeletePressed event lets other code in this assembly react to delete presses through
 * RaiseDeletePressed.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.ComponentModel;
namespace DevExpress.Maui.Editors {
	public class TextEdit : TextEditBase {
		/// <summary>
		/// Has an empty body and does nothing when called.
		/// </summary>
		internal static void Init() { }
		public string DisplayFormat {
			get { return (string)GetValue(DisplayFormatProperty); }
			set { SetValue(DisplayFormatProperty, value); }
		}
		/// <summary>
		/// Mask and DisplayFormat default to the empty string rather than null.
		/// </summary>
		public string Mask {
			get { return (string)GetValue(MaskProperty); }
			set { SetValue(MaskProperty, value); }
		}
		/// <summary>
		/// Defaults to '_' through MaskPlaceholderCharProperty.
		/// </summary>
		public char MaskPlaceholderChar {
			get { return (char)GetValue(MaskPlaceholderCharProperty); }
			set { SetValue(MaskPlaceholderCharProperty, value); }
		}
		public AutofillContentType AutofillContentType {
			get { return (AutofillContentType)GetValue(AutofillContentTypeProperty); }
			set { SetValue(AutofillContentTypeProperty, value); }
		}
		public string Suffix {
			get { return (string)GetValue(SuffixProperty); }
			set { SetValue(SuffixProperty, value); }
		}
		public string Prefix {
			get { return (string)GetValue(PrefixProperty); }
			set { SetValue(PrefixProperty, value); }
		}
		public double AffixIndent {
			get { return (double)GetValue(AffixIndentProperty); }
			set { SetValue(AffixIndentProperty, value); }
		}
		public FontAttributes AffixFontAttributes {
			get { return (FontAttributes)GetValue(AffixFontAttributesProperty); }
			set { SetValue(AffixFontAttributesProperty, value); }
		}
		/// <summary>
		/// MAUI's FontSizeConverter lets XAML give this value either as a number or as a named font
		/// size.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AffixFontSize {
			get { return (double)GetValue(AffixFontSizeProperty); }
			set { SetValue(AffixFontSizeProperty, value); }
		}
		public string AffixFontFamily {
			get { return (string)GetValue(AffixFontFamilyProperty); }
			set { SetValue(AffixFontFamilyProperty, value); }
		}
		public Color AffixColor {
			get { return (Color)GetValue(AffixColorProperty); }
			set { SetValue(AffixColorProperty, value); }
		}
		public Color DisabledAffixColor {
			get { return (Color)GetValue(DisabledAffixColorProperty); }
			set { SetValue(DisabledAffixColorProperty, value); }
		}
		/// <summary>
		/// Hides the base property and casts its result. The cast holds because
		/// CreateActualAppearance below returns a TextEditActualAppearance.
		/// </summary>
		public new TextEditActualAppearance ActualAppearance { get { return (TextEditActualAppearance)base.ActualAppearance; } }
		protected override TextEditActualAppearance CreateActualAppearance() {
			return new TextEditActualAppearance(this);
		}
		public static readonly BindableProperty DisplayFormatProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, string>(nameof(DisplayFormat), "");
		public static readonly BindableProperty MaskProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, string>(nameof(Mask), "");
		public static readonly BindableProperty MaskPlaceholderCharProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, char>(nameof(MaskPlaceholderChar), '_');
		public static readonly BindableProperty AutofillContentTypeProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, AutofillContentType>(nameof(AutofillContentType), AutofillContentType.None);
		public static readonly BindableProperty SuffixProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, string>(nameof(Suffix), string.Empty);
		public static readonly BindableProperty PrefixProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, string>(nameof(Prefix), string.Empty);
		public static readonly BindableProperty AffixIndentProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, double>(nameof(AffixIndent), 0d);
		public static readonly BindableProperty AffixFontAttributesProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, FontAttributes>(nameof(AffixFontAttributes), FontAttributes.None);
		/// <summary>
		/// Defaults to 0, the same as AffixIndent.
		/// </summary>
		public static readonly BindableProperty AffixFontSizeProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, double>(nameof(AffixFontSize), 0d);
		/// <summary>
		/// Defaults to null, unlike Prefix and Suffix, which default to string.Empty.
		/// </summary>
		public static readonly BindableProperty AffixFontFamilyProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, string>(nameof(AffixFontFamily), null);
		/// <summary>
		/// Both affix colors default to DXColor.Transparent.
		/// </summary>
		public static readonly BindableProperty AffixColorProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, Color>(nameof(AffixColor), DXColor.Transparent);
		public static readonly BindableProperty DisabledAffixColorProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEdit, Color>(nameof(DisabledAffixColor), DXColor.Transparent);
		/// <summary>
		/// Internal event; only code in this assembly can subscribe to it.
		/// </summary>
		internal event EventHandler DeletePressed;
		internal void RaiseDeletePressed() {
			// The null-conditional invoke makes the call a no-op when nothing is subscribed.
			DeletePressed?.Invoke(this, EventArgs.Empty);
		}
	}
}
