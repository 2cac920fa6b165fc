/*
 * Connects a MAUI NumericEdit element to the native iOS DXNumericEdit control. UpdateAll copies
 * every setting at once and subscribes to focus and manager text events, which Dispose removes;
 * UpdateValue then applies single property changes, sending value, range, null and looping rules
 * to the element's Manager and visual settings straight to the control. Text moves both ways:
 * native edits reach the manager through OnTextChanged, and the manager's TextChanged handler
 * writes its text back to the control. The up/down buttons are split between the leading and
 * trailing icon arrays according to UpDownIconAlignment, and their enabled state is recomputed
 * whenever value, range, looping or IsEnabled changes. A delegate that holds the handler weakly
 * forwards decimal-separator changes from the control to the manager.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Foundation;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using UIKit;
using ObjCRuntime;
using DevExpress.Maui.Core.Internal;
using System.Drawing;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.iOS.Internal;
using Font = Microsoft.Maui.Font;

namespace DevExpress.Maui.Editors.Internal {
	public class NumericEditHandler : EditBaseHandler<NumericEdit, DXNumericEdit>, IDXNumericEditDelegateImpl {
		protected override DXNumericEdit CreateNativeView() => new DXNumericEdit();
		protected override NumericEditActualAppearance ActualAppearance => Element.ActualAppearance;
		internal override INumericEditController Controller => Element;
		/// <summary>
		/// Created once in the constructor and returned by GetDelegate, so the control always
		/// receives the same delegate instance.
		/// </summary>
		NumericEditDelegate NumericEditDelegate { get; }
		public NumericEditHandler() {
			NumericEditDelegate = new NumericEditDelegate(this);
		}
		protected override NSObject GetDelegate() {
			return NumericEditDelegate;
		}
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(NumericEdit.AllowNullValue):
					Element.Manager.AllowNullValue = Element.AllowNullValue;
					break;
				case nameof(NumericEdit.DisplayFormat):
					// After the format changes, the shown text is rebuilt and the base UpdateAll
					// runs; because this is base.UpdateAll and not the override, the event
					// subscriptions made in UpdateAll are not repeated here.
					Control.DisplayFormat = Element.DisplayFormat;
					SetDisplayTextFromNative();
					base.UpdateAll();
					break;
				case nameof(NumericEdit.AllowLooping):
					Element.Manager.AllowLooping = Element.AllowLooping;
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.MaxDecimalDigitCount):
					Control.MaxDecimalDigitCount = (nint)Element.MaxDecimalDigitCount;
					break;
				case nameof(NumericEdit.Value):
					// The manager receives the value first so that the display text and the
					// up/down enabled states are computed from the new value.
					Element.Manager.Value = Element.Value;
					SetDisplayTextFromNative();
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.MinValue):
					Element.Manager.MinValue = Element.MinValue;
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.MaxValue):
					Element.Manager.MaxValue = Element.MaxValue;
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.UpDownIconAlignment):
					UpdateUpDownIconAlignment();
					break;
				case nameof(NumericEdit.UpIcon):
					UpdateUpIcon();
					break;
				case nameof(NumericEdit.DownIcon):
					UpdateDownIcon();
					break;
				case nameof(NumericEdit.IsUpDownIconVisible):
					Control.ShowUpIcon = Element.IsUpDownIconVisible;
					Control.ShowDownIcon = Element.IsUpDownIconVisible;
					break;
				case nameof(NumericEdit.DownIconColor):
					UpdateDownIconColor();
					break;
				case nameof(NumericEdit.UpIconColor):
					UpdateUpIconColor();
					break;
				case nameof(NumericEdit.IsReadOnly):
					Control.IsReadOnly = Element.IsReadOnly;
					break;
				case nameof(NumericEdit.IsEnabled):
					// The base handler applies the enabled state first; the up/down icons are
					// refreshed after it because their enabled flags also depend on IsEnabled.
					base.UpdateValue(property);
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.Prefix):
					Control.PrefixText = Element.Prefix;
					break;
				case nameof(NumericEdit.Suffix):
					Control.SuffixText = Element.Suffix;
					break;
				case nameof(NumericEdit.AffixIndent):
					Control.AffixIndent = (nfloat)ActualAppearance.AffixIndent;
					break;
				case nameof(NumericEdit.AffixColor):
					Control.AffixColor = ActualAppearance.AffixColor.ToUIColorDX();
					break;
				case nameof(NumericEdit.DisabledAffixColor):
					Control.DisabledAffixColor = ActualAppearance.DisabledAffixColor.ToUIColorDX();
					break;
				case nameof(NumericEdit.AffixFontSize):
				case nameof(NumericEdit.AffixFontAttributes):
				case nameof(NumericEdit.AffixFontFamily):
					// The affix font is built from family, size and attributes together, so a
					// change to any one of the three rebuilds the whole font.
					UpdateAffixFont();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
			switch(e.IconType) {
				case IconType.IncValue:
					UpdateUpIcon();
					break;
				case IconType.DecValue:
					UpdateDownIcon();
					break;
				default:
					base.OnIconPropertyChanged(sender, e);
					break;
			}
		}
		internal override void InitDefaultIcons() {
			if(IsPlatformViewDisposed()) return;
			base.InitDefaultIcons();
			if(Element.GetUpIcon() != null) {
				// A custom icon replaces the default one: the index is set to -1 first, and
				// UpdateUpIcon later puts the converted image in slot 0 and sets the index back to
				// 0.
				Control.UpIcon.ImageIndex = -1;
				UpdateUpIcon();
			}
			if(Element.GetDownIcon() != null) {
				Control.DownIcon.ImageIndex = -1;
				UpdateDownIcon();
			}
			Control.ShowUpIcon = Element.IsUpDownIconVisible;
			Control.ShowDownIcon = Element.IsUpDownIconVisible;
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			UpdateUpDownIconAlignment();
			// The manager is configured before Control.Text is assigned, so the first text shown
			// already reflects the value, range, null and looping settings. The display text
			// provider wraps the same Manager instance.
			Control.DisplayTextProvider = new DevExpress.Maui.Editors.iOS.Internal.DisplayNumericTextProvider(Element.Manager);
			Control.DisplayFormat = Element.DisplayFormat;
			Element.Focused += FocusChanged;
			Element.Unfocused += FocusChanged;
			Element.Manager.AllowNullValue = Element.AllowNullValue;
			Element.Manager.AllowLooping = Element.AllowLooping;
			Element.Manager.Value = Element.Value;
			Element.Manager.MinValue = Element.MinValue;
			Element.Manager.MaxValue = Element.MaxValue;
			Control.MaxDecimalDigitCount = (nint)Element.MaxDecimalDigitCount;
			// The handler is subscribed before the control's text is set from the manager; Dispose
			// removes this subscription along with the two focus handlers.
			Element.Manager.TextChanged += Manager_TextChanged;
			Control.IsReadOnly = Element.IsReadOnly;
			Control.Text = Element.Manager.Text;
			Control.PrefixText = Element.Prefix;
			Control.SuffixText = Element.Suffix;
			Control.AffixIndent = (nfloat)ActualAppearance.AffixIndent;
			Control.AffixColor = ActualAppearance.AffixColor.ToUIColorDX();
			Control.DisabledAffixColor = ActualAppearance.DisabledAffixColor.ToUIColorDX();
			UpdateAffixFont();
			UpdateUpDownIconsEnabled(); 
			base.UpdateAll();
		}
		private void UpdateAffixFont() {
			if(IsPlatformViewDisposed()) return;
			Microsoft.Maui.Font attributedFont = Font.OfSize(Element.AffixFontFamily, ActualAppearance.AffixFontSize, enableScaling: Element.FontAutoScalingEnabled).WithAttributes(Element.AffixFontAttributes);
			Control.AffixFont = CustomViewExtensions.ConvertToUIFont(attributedFont, Element);
		}
		/// <summary>
		/// Trailing icons by alignment: Start gives clear, end, error; Both gives clear, up, end,
		/// error; any other value gives clear, down, up, end, error. With Both, the down button is
		/// placed in RequestDefaultLeadingIcons instead.
		/// </summary>
		protected override NSArray<DevExpress.iOS.Editors.DXIconSettings> RequestDefaultTrailingIcons() {
			if(Element.UpDownIconAlignment == UpDownIconAlignment.Start) {
				return NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
					new ClearIconSettings(Controller.SendClearIconClicked),
					new DefaultIconSettings(Controller.SendEndIconClicked),
					new ErrorIconSettings(Controller.SendErrorIconClicked)
				);
			} else if(Element.UpDownIconAlignment == UpDownIconAlignment.Both) {
				return NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
					new ClearIconSettings(Controller.SendClearIconClicked),
					new UpIconSettings(Controller.SendUpIconClicked),
					new DefaultIconSettings(Controller.SendEndIconClicked),
					new ErrorIconSettings(Controller.SendErrorIconClicked)
				);
			} else {
				return NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
					new ClearIconSettings(Controller.SendClearIconClicked),
					new DownIconSettings(Controller.SendDownIconClicked),
					new UpIconSettings(Controller.SendUpIconClicked),
					new DefaultIconSettings(Controller.SendEndIconClicked),
					new ErrorIconSettings(Controller.SendErrorIconClicked)
				);
			}
		}
		/// <summary>
		/// Leading icons mirror the trailing ones: Start puts down and up after the start icon,
		/// Both adds only down, and any other alignment leaves just the start icon.
		/// </summary>
		protected override NSArray<DevExpress.iOS.Editors.DXIconSettings> RequestDefaultLeadingIcons() {
			if(Element.UpDownIconAlignment == UpDownIconAlignment.Start) {
				return NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
					new DefaultIconSettings(Controller.SendStartIconClicked),
					new DownIconSettings(Controller.SendDownIconClicked),
					new UpIconSettings(Controller.SendUpIconClicked)
				);
			} else if(Element.UpDownIconAlignment == UpDownIconAlignment.Both) {
				return NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
					new DefaultIconSettings(Controller.SendStartIconClicked),
					new DownIconSettings(Controller.SendDownIconClicked)
				);
			} else {
				return NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
					new DefaultIconSettings(Controller.SendStartIconClicked)
				);
			}
		}
		internal override void OnIconsClearing() {
			if(IsPlatformViewDisposed()) return;
			// The up and down icons are disposed before the base clears the remaining icons.
			Control.DownIcon?.Dispose();
			Control.UpIcon?.Dispose();
			base.OnIconsClearing();
		}
		internal override void OnTextChanged(string newText, NSString reason) {
			// The display text is refreshed from the native control before the manager gets the
			// new text. If the manager then raises TextChanged, Manager_TextChanged writes its
			// text back to the control.
			SetDisplayTextFromNative();
			Element.Manager.Text = newText;
		}
		public override void Dispose(bool disposing) {
			// Unsubscription is skipped when Element is null; the base Dispose runs in every case.
			if(Element != null) {
				Element.Manager.TextChanged -= Manager_TextChanged;
				Element.Focused -= FocusChanged;
				Element.Unfocused -= FocusChanged;
			}
			base.Dispose(disposing);
		}
		internal override void UpdateAllFonts() {
			base.UpdateAllFonts();
			UpdateAffixFont();
		}
		protected override void UpdateIconColors() {
			base.UpdateIconColors();
			UpdateDownIconColor();
			UpdateUpIconColor();
		}
		private void UpdateDownIconColor() {
			if(IsPlatformViewDisposed()) return;
			if(Control.DownIcon == null) return;
			Control.DownIcon.IconColor = ActualAppearance.DownIconColor.ToIconUIColorDX();
			Control.DownIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
			Control.DownIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
		}
		private void UpdateUpIconColor() {
			if(IsPlatformViewDisposed()) return;
			if(Control.UpIcon == null) return;
			Control.UpIcon.IconColor = ActualAppearance.UpIconColor.ToIconUIColorDX();
			Control.UpIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
			Control.UpIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
		}
		/// <summary>
		/// On focus, SelectValueOnFocus selects the whole text. Otherwise, when a DisplayFormat is
		/// set, a zero-length selection at the end puts the caret after the text. Losing focus
		/// changes nothing.
		/// </summary>
		void FocusChanged(object sender, FocusEventArgs e) {
			if(IsPlatformViewDisposed()) return;
			if(e.IsFocused) {
				if(Element.SelectValueOnFocus)
					Control.SetTextSelection(0, Control.Text.Length);
				else if(!string.IsNullOrEmpty(Element.DisplayFormat))
					Control.SetTextSelection(Control.Text.Length, Control.Text.Length);
			}
		}
		async void UpdateUpIcon() {
			if(IsPlatformViewDisposed()) return;
			if(Control?.UpIcon == null) return;
			// The platform view is checked again inside the callback because it can be disposed
			// while the image is being converted.
			await ImageConverter.SetPlatformImageAsync(this, Element.GetUpIcon(), (img) => { 
				if(IsPlatformViewDisposed()) return;
				Control.UpIcon.ReplaceImage(0, img);
				Control.UpIcon.ImageIndex = 0;
			});
		}
		async void UpdateDownIcon() {
			if(IsPlatformViewDisposed()) return;
			if(Control?.DownIcon == null) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetDownIcon(), (img) => { 
				if(IsPlatformViewDisposed()) return;
				Control.DownIcon.ReplaceImage(0, img);
				Control.DownIcon.ImageIndex = 0;
			});
		} 
		void Manager_TextChanged(object sender, EventArgs e) {
			if(IsPlatformViewDisposed()) return;
			Control.Text = Element.Manager.Text;
		}
		void UpdateUpDownIconAlignment() {
			if(IsPlatformViewDisposed()) return;
			Control.UpDownIconAlignment = Element.UpDownIconAlignment.ToIOS();
		}
		void UpdateUpDownIconsEnabled() {
			if(IsPlatformViewDisposed()) return;
			// Example: with Value 10, MaxValue 10 and AllowLooping false, the up icon is disabled;
			// with AllowLooping true it stays enabled. When IsEnabled is false, both icons are
			// disabled whatever the value.
			Control.UpIconEnabled = !( Element.Value == Element.MaxValue && !Element.AllowLooping ) && Element.IsEnabled;
			Control.DownIconEnabled = !( Element.Value == Element.MinValue && !Element.AllowLooping ) && Element.IsEnabled;
		}
		void IDXNumericEditDelegateImpl.DidChangeDecimalSeparator() {
			if(IsPlatformViewDisposed()) return;
			// The control's current separator is copied into the manager so that text parsing
			// follows the native setting.
			Element.Manager.DecimalSeparator = Control.DecimalSeparator;
		}
	}
	class NumericEditDelegate : TextEditBaseDelegate<DXNumericEdit>, IDXNumericEditDelegate {
		/// <summary>
		/// Holding the handler through a WeakReference means the delegate does not keep the handler
		/// alive; once the handler is collected, Handler returns null and the forwarded call does
		/// nothing.
		/// </summary>
		WeakReference handlerRef;
		IDXNumericEditDelegateImpl Handler { get { return handlerRef.Target as IDXNumericEditDelegateImpl; } }
		public NumericEditDelegate(IDXNumericEditDelegateImpl handler) : base(handler) {
			handlerRef = new WeakReference(handler);
		}
		void IDXNumericEditDelegate.DidChangeDecimalSeparator() {
			Handler?.DidChangeDecimalSeparator();
		}
	}
	static class ToIOSExtensions {
		/// <summary>
		/// The mapping is one to one; any value outside Start, End and Both throws
		/// NotImplementedException.
		/// </summary>
		public static DXUpDownIconAlignment ToIOS(this UpDownIconAlignment alignment)
			=> alignment switch {
				UpDownIconAlignment.Start => DXUpDownIconAlignment.Start,
				UpDownIconAlignment.End => DXUpDownIconAlignment.End,
				UpDownIconAlignment.Both => DXUpDownIconAlignment.Both,
				var unknown => throw new NotImplementedException($"Unexpected UpDownIconAlignment: {unknown}")
			};
	}
}
