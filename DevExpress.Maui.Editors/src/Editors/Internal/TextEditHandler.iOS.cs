/*
 * Extends the text editor handler for TextEdit and DXTextEdit with mask, display format, prefix
 * and suffix affixes, and autofill content type. Single property changes route through
 * UpdateValue. Anything not handled here falls through to the base handler. UpdateAll runs the
 * base refresh first and then pushes the TextEdit-only properties. Mask, placeholder and display
 * format changes are each followed by SetDisplayTextFromNative. The affix font also joins the base
 * font refresh through UpdateAllFonts.
 */
using CoreGraphics;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;
using VirtualViewT = DevExpress.Maui.Editors.TextEdit;
using NativeViewT = DevExpress.iOS.Editors.DXTextEdit;
using Font = Microsoft.Maui.Font;

namespace DevExpress.Maui.Editors.Internal {
	public class TextEditHandler : TextEditBaseHandler<TextEdit, DevExpress.iOS.Editors.DXTextEdit> {
		protected override NativeViewT CreateNativeView() {
			return new NativeViewT();
		}

		/// <summary>
		/// Narrows the appearance type so that affix indent, colours and font size can be read.
		/// </summary>
		protected override TextEditActualAppearance ActualAppearance => Element.ActualAppearance;

		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(VirtualViewT.Mask):
					Control.Mask = Element.Mask;
					SetDisplayTextFromNative();
					break;
				case nameof(VirtualViewT.MaskPlaceholderChar):
					// The native side takes the placeholder as a string, so the single character
					// is converted.
					Control.MaskPlaceholderChar = Element.MaskPlaceholderChar.ToString();
					SetDisplayTextFromNative();
					break;
				case nameof(VirtualViewT.DisplayFormat):
					Control.DisplayFormat = Element.DisplayFormat;
					SetDisplayTextFromNative();
					break;
				case nameof(VirtualViewT.Prefix):
					UpdatePrefix();
					break;
				case nameof(VirtualViewT.Suffix):
					UpdateSuffix();
					break;
				case nameof(VirtualViewT.AffixIndent):
					UpdateAffixIndent();
					break;
				case nameof(VirtualViewT.AffixFontFamily):
				case nameof(VirtualViewT.AffixFontSize):
				case nameof(VirtualViewT.AffixFontAttributes):
					UpdateAffixFont();
					break;
				case nameof(VirtualViewT.AffixColor):
					UpdateAffixColor();
					break;
				case nameof(VirtualViewT.DisabledAffixColor):
					UpdateDisabledAffixColor();
					break;
				case nameof(VirtualViewT.AutofillContentType):
					UpdateTextContentType();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			Control.Mask = Element.Mask;
			Control.MaskPlaceholderChar = Element.MaskPlaceholderChar.ToString();
			// A new DisplayTextProvider is installed on every full refresh, before DisplayFormat
			// is assigned.
			Control.DisplayTextProvider = new iOS.Internal.DisplayTextProvider();
			Control.DisplayFormat = Element.DisplayFormat;
			UpdatePrefix();
			UpdateSuffix();
			UpdateAffixIndent();
			UpdateAffixFont();
			UpdateAffixColor();
			UpdateDisabledAffixColor();
			// Autofill is pushed only when set explicitly, so a default value leaves
			// TextContentType and autocorrection as the control has them.
			if(Element.IsSet(VirtualViewT.AutofillContentTypeProperty)) {
				UpdateTextContentType();
			}
		}

		/// <summary>
		/// Backspace on the native control raises the element's DeletePressed.
		/// </summary>
		internal override void OnDeleteBackwards() {
			Element.RaiseDeletePressed();
		}

		/// <summary>
		/// Maps AutofillContentType to an iOS content type string. When that string is non-empty
		/// and the system is iOS 13 or later, autocorrection is switched on. It is not switched
		/// back off here.
		/// </summary>
		void UpdateTextContentType() {
			if(IsPlatformViewDisposed()) return;
			if(Control == null) return;
			var contentType = Element.AutofillContentType.ToTextContentType();
			Control.TextContentType = contentType;
			if(!string.IsNullOrEmpty(contentType) && UIDevice.CurrentDevice.CheckSystemVersion(13, 0)) {
				Control.AutocorrectionType = UITextAutocorrectionType.Yes;
			}
		}

		/// <summary>
		/// Adds the affix font to the base font refresh, so it is rebuilt together with the other
		/// fonts.
		/// </summary>
		internal override void UpdateAllFonts() {
			base.UpdateAllFonts();
			UpdateAffixFont();
		}

		void UpdatePrefix() {
			if(IsPlatformViewDisposed()) return;
			Control.PrefixText = Element.Prefix;
		}
		void UpdateSuffix() {
			if(IsPlatformViewDisposed()) return;
			Control.SuffixText = Element.Suffix;
		}
		void UpdateAffixIndent() {
			if(IsPlatformViewDisposed()) return;
			Control.AffixIndent = (nfloat)ActualAppearance.AffixIndent;
		}
		void UpdateAffixColor() {
			if(IsPlatformViewDisposed()) return;
			Control.AffixColor = ActualAppearance.AffixColor.ToUIColorDX();
		}
		void UpdateDisabledAffixColor() {
			if(IsPlatformViewDisposed()) return;
			Control.DisabledAffixColor = ActualAppearance.DisabledAffixColor.ToUIColorDX();
		}
		void UpdateAffixFont() {
			if(IsPlatformViewDisposed()) return;
			// The size comes from ActualAppearance, while family, attributes and scaling come from
			// the element.
			var font = Font.OfSize(Element.AffixFontFamily, ActualAppearance.AffixFontSize, enableScaling: Element.FontAutoScalingEnabled)
				.WithAttributes(Element.AffixFontAttributes);
			Control.AffixFont = font.ConvertToUIFont(Element);
		}
	}
}
