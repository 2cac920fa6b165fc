/*
 * Keeps a MAUI CheckEdit element and a native iOS DXCheckEdit check box in step. On connect it
 * weakly subscribes to the native ValueChanged event and to the element's IconPropertyChanged
 * event, then pushes every property through UpdateAll. Later element changes arrive by name in
 * UpdateValue, which routes each one to an Assign method that writes it to the native control.
 * User toggles flow back through OnValueChanged into IsCheckedProperty. AssignValue and
 * OnValueChanged share one Locker, so a value pushed to the control is not written straight back
 * to the element.
 */
using System;
using Foundation;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using UIKit;
using DevExpress.iOS.Editors;
using CoreGraphics;
using ObjCRuntime;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal {
	public class CheckEditHandler : DXViewHandler<CheckEdit, DXCheckEdit> {
		/// <summary>
		/// Exposes the element as IElementController, the form SetValueFromRenderer needs in
		/// OnValueChanged.
		/// </summary>
		IElementController Controller { get { return Element; } }
		CheckEditActualAppearance ActualAppearance => Element.ActualAppearance;
		protected override DXCheckEdit CreateNativeView() {
			// WordWrap with LabelNumberOfLines 0 lets a long label wrap over as many lines as it
			// needs instead of being cut to one line.
			return new DXCheckEdit() { LabelLineBreakMode = UILineBreakMode.WordWrap, LabelNumberOfLines=0 };
		}
		protected override void ConnectHandler(DXCheckEdit nativeView) {
			base.ConnectHandler(nativeView);
			// The native event holds only a weak subscriber that forwards to OnValueChanged, so
			// the control does not keep the handler alive. The second lambda is how that
			// subscriber detaches its Handler from the DXCheckEdit.
			Control.ValueChanged += WeakSubscriber.Create<CheckEditHandler, EventArgs, EventHandler>(this, (handler, s, e) => handler.OnValueChanged(s, e), 
				(ctrl, v) => ((DXCheckEdit)v).ValueChanged -= ctrl.Handler, (w) => (s, e) => w.OnEvent(s, e)).Handler;
			// Custom icons change through this event rather than through UpdateValue; the
			// subscription is removed in DisconnectHandler.
			Element.IconPropertyChanged += OnIconPropertyChanged;
			// Runs after both subscriptions, so the first push already has the event wiring in
			// place.
			UpdateAll();
		}
		protected override void DisconnectHandler(DXCheckEdit nativeView) {
			base.DisconnectHandler(nativeView);
			Element.IconPropertyChanged -= OnIconPropertyChanged;
		}
		/// <summary>
		/// Several names share one Assign method. Label and LabelTextDecorations both rebuild the
		/// label, because decorations span the whole text. The four font names rebuild the font as
		/// a unit. Unknown names fall through to the base handler.
		/// </summary>
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case "IsChecked":
					AssignValue();
					break;
				case "Label":
				case "LabelTextDecorations":
					AssignLabelText();
					break;
				case "AllowIndeterminateInput":
					AssignAllowIndeterminateInput();
					break;
				case "CheckBoxPosition":
					AssignCheckBoxPosition();
					break;
				case "CheckBoxAlignment":
					AssignCheckBoxAlignment();
					break;
				case "LabelHorizontalAlignment":
					AssignLabelHorizontalAlignment();
					break;
				case "LabelVerticalAlignment":
					AssignLabelVerticalAlignment();
					break;
				case "CheckBoxIndent":
					AssignCheckBoxIndent();
					break;
				case "CheckedCheckBoxImage":
					AssignCheckedCheckBoxImage();
					break;
				case "UncheckedCheckBoxImage":
					AssignUncheckedCheckBoxImage();
					break;
				case "IndeterminateCheckBoxImage":
					AssignIndeterminateCheckBoxImage();
					break;
				case "CheckBoxColor":
					AssignCheckBoxColor();
					break;
				case "CheckedCheckBoxColor":
					AssignCheckedCheckBoxColor();
					break;
				case "DisabledCheckBoxColor":
					AssignDisabledCheckBoxColor();
					break;
				case "DisabledCheckedCheckBoxColor":
					AssignDisabledCheckedCheckBoxColor();
					break;
				case "LabelColor":
					AssignLabelColor();
					break;
				case "DisabledLabelColor":
					AssignDisabledLabelColor();
					break;
				case "Padding":
					AssignPadding();
					break;
				case "FontAutoScalingEnabled":
				case "LabelFontSize":
				case "LabelFontAttributes":
				case "LabelFontFamily":
					AssignLabelFontSettings();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		/// <summary>
		/// The three images and Padding are assigned only when explicitly set on the element, so
		/// the native defaults stay otherwise. Colors and font are always assigned because they
		/// come from ActualAppearance. AssignCheckBoxColor and AssignCheckedCheckBoxColor also
		/// reapply their disabled colors, so those are written twice here.
		/// </summary>
		protected override void UpdateAll() {
			if (IsPlatformViewDisposed()) return;
			BindableObject e = Element;
			AssignValue();
			AssignLabelText();
			AssignAllowIndeterminateInput();
			AssignCheckBoxPosition();
			AssignCheckBoxAlignment();
			AssignLabelHorizontalAlignment();
			AssignLabelVerticalAlignment();
			AssignCheckBoxIndent();
			if (e.IsSet(CheckEdit.CheckedCheckBoxImageProperty))
				AssignCheckedCheckBoxImage();
			if (e.IsSet(CheckEdit.UncheckedCheckBoxImageProperty))
				AssignUncheckedCheckBoxImage();
			if (e.IsSet(CheckEdit.IndeterminateCheckBoxImageProperty))
				AssignIndeterminateCheckBoxImage();
			if (Element.IsSet(CheckEdit.PaddingProperty))
				AssignPadding();
			AssignCheckBoxColor();
			AssignCheckedCheckBoxColor();
			AssignDisabledCheckBoxColor();
			AssignDisabledCheckedCheckBoxColor();
			AssignLabelColor();
			AssignDisabledLabelColor();
			AssignLabelFontSettings();
		}
		/// <summary>
		/// Reloads just the image whose IconType changed. Any other IconType value is ignored.
		/// </summary>
		void OnIconPropertyChanged(object sender, CheckEditIconPropertyChangedEventArgs e) {
			switch (e.IconType) {
				case CheckEditIconType.Checked:
					AssignCheckedCheckBoxImage();
					break;
				case CheckEditIconType.Unchecked:
					AssignUncheckedCheckBoxImage();
					break;
				case CheckEditIconType.Indeterminate:
					AssignIndeterminateCheckBoxImage();
					break;
			}
		}
		void AssignValue() {
			if(IsPlatformViewDisposed()) return;
			// The nullable IsChecked value is converted to the native value inside the lock, so
			// the ValueChanged this causes is not fed back by OnValueChanged.
			locker.DoLockedActionIfNotLocked(() => { Control.Value = ValueConverters.ToCheckEditValue(Element.IsChecked); });
		}
		void AssignLabelText() {
			if(IsPlatformViewDisposed()) return;
			var element = Element;
			string text = element.Label;
			// With decorations set, the label becomes an attributed string whose range covers the
			// full text. The flags are tested one by one, so Underline | Strikethrough adds both
			// attributes. Without decorations the plain Label property is used.
			if(element.IsSet(CheckEdit.LabelTextDecorationsProperty)) {
				var decorations = element.LabelTextDecorations;
				var label = new NSMutableAttributedString(text);
				var range = new NSRange(0, label.Length);
				if((decorations & Microsoft.Maui.TextDecorations.Strikethrough) != 0)
					label.AddAttribute(UIStringAttributeKey.StrikethroughStyle, NSNumber.FromInt32((int)NSUnderlineStyle.Single), range);
				if((decorations & Microsoft.Maui.TextDecorations.Underline) != 0)
					label.AddAttribute(UIStringAttributeKey.UnderlineStyle, NSNumber.FromInt32((int)NSUnderlineStyle.Single), range);
				Control.AttributedLabel = label;
			} else {
				Control.Label = text;
			}
			// Text changes can change the wrapped label's size, so the element is told its
			// platform size changed.
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void AssignAllowIndeterminateInput() {
			if(IsPlatformViewDisposed()) return;
			Control.AllowIndeterminateInput = Element.AllowIndeterminateInput;
		}
		void AssignCheckBoxPosition() {
			if(IsPlatformViewDisposed()) return;
			Control.CheckboxPosition = ValueConverters.ToNative(Element.CheckBoxPosition);
		}
		void AssignCheckBoxAlignment() {
			if(IsPlatformViewDisposed()) return;
			Control.CheckboxAlignment = ValueConverters.ToAlignment(Element.CheckBoxAlignment);
		}
		void AssignLabelHorizontalAlignment() {
			if(IsPlatformViewDisposed()) return;
			Control.LabelTextAlignment = AlignmentHelper.ToUITextAlignment(Element.LabelHorizontalAlignment);
		}
		void AssignLabelVerticalAlignment() {
			if(IsPlatformViewDisposed()) return;
			Control.LabelTextVerticalAlignment = ValueConverters.ToVerticalAlignment(Element.LabelVerticalAlignment);
		}
		void AssignCheckBoxIndent() {
			if(IsPlatformViewDisposed()) return;
			Control.CheckboxIndent = (nfloat)ActualAppearance.CheckBoxIntent;
		}
		/// <summary>
		/// The image loads asynchronously, so disposal is checked again inside the callback, after
		/// the await. A null image falls back to the built-in default. The checked image maps to
		/// the Selected state, the unchecked image to Normal, and the indeterminate image to
		/// DXIndeterminateState.
		/// </summary>
		async void AssignCheckedCheckBoxImage() {
			if(IsPlatformViewDisposed()) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetCheckedCheckBoxImage(), (img) => {
				if(IsPlatformViewDisposed()) return;
				var image = img ?? DXCheckEdit.GetDefaultCheckedCheckboxImage();
				Control.SetCheckBoxImageForState(image, UIControlState.Selected);
			});
		}
		async void AssignUncheckedCheckBoxImage() {
			if(IsPlatformViewDisposed()) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetUncheckedCheckBoxImage(), (img) => {
				if(IsPlatformViewDisposed()) return;
				var image = img ?? DXCheckEdit.GetDefaultUncheckedCheckboxImage();
				Control.SetCheckBoxImageForState(image, UIControlState.Normal);
			});
		}
		async void AssignIndeterminateCheckBoxImage() {
			if(IsPlatformViewDisposed()) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetIndeterminateCheckBoxImage(), (img) => {
				if(IsPlatformViewDisposed()) return;
				var image = img ?? DXCheckEdit.GetDefaultIndeterminateCheckboxImage();
				Control.SetCheckBoxImageForState(image, DXConstants.DXIndeterminateState);
			});
		}
		/// <summary>
		/// The highlighted color is the normal color with its alpha replaced by
		/// HighlightedColorAlpha; a null color yields a null highlighted color through ?. The
		/// disabled color is then reapplied.
		/// </summary>
		void AssignCheckBoxColor() {
			if(IsPlatformViewDisposed()) return;
			var color = ActualAppearance.CheckBoxColor.ToIconUIColorDX();
			var highlightedColor = color?.ColorWithAlpha(DXColorConstants.HighlightedColorAlpha);
			Control.SetCheckBoxColorForState(color, UIControlState.Normal);
			Control.SetCheckBoxColorForState(highlightedColor, UIControlState.Highlighted);
			AssignDisabledCheckBoxColor();
		}
		/// <summary>
		/// One checked color serves both Selected and DXIndeterminateState, and its faded copy
		/// serves each of those states combined with Highlighted. The disabled checked color is
		/// then reapplied.
		/// </summary>
		void AssignCheckedCheckBoxColor() {
			if(IsPlatformViewDisposed()) return;
			var color = ActualAppearance.CheckedCheckBoxColor.ToIconUIColorDX();
			var highlightedColor = color?.ColorWithAlpha(DXColorConstants.HighlightedColorAlpha);
			Control.SetCheckBoxColorForState(color, UIControlState.Selected);
			Control.SetCheckBoxColorForState(color, DXConstants.DXIndeterminateState);
			Control.SetCheckBoxColorForState(highlightedColor, UIControlState.Selected | UIControlState.Highlighted);
			Control.SetCheckBoxColorForState(highlightedColor, UIControlState.Highlighted | DXConstants.DXIndeterminateState);
			AssignDisabledCheckedCheckBoxColor();
		}
		void AssignDisabledCheckBoxColor() {
			if(IsPlatformViewDisposed()) return;
			var color = ActualAppearance.DisabledCheckBoxColor.ToIconUIColorDX();
			Control.SetCheckBoxColorForState(color, UIControlState.Disabled);
		}
		/// <summary>
		/// Covers both the disabled-checked and the disabled-indeterminate states with one color.
		/// </summary>
		void AssignDisabledCheckedCheckBoxColor() {
			if(IsPlatformViewDisposed()) return;
			var color = ActualAppearance.DisabledCheckedCheckBoxColor.ToIconUIColorDX();
			Control.SetCheckBoxColorForState(color, UIControlState.Disabled | UIControlState.Selected);
			Control.SetCheckBoxColorForState(color, UIControlState.Disabled | DXConstants.DXIndeterminateState);
		}
		void AssignLabelColor() {
			if(IsPlatformViewDisposed()) return;
			Control.SetLabelColorForState(ActualAppearance.LabelColor.ToUIColorDX(), UIControlState.Normal);
		}
		void AssignDisabledLabelColor() {
			if(IsPlatformViewDisposed()) return;
			Control.SetLabelColorForState(ActualAppearance.DisabledLabelColor.ToUIColorDX(), UIControlState.Disabled);
		}
		void AssignPadding() {
			if(IsPlatformViewDisposed()) return;
			var padding = ActualAppearance.Padding;
			// UIEdgeInsets takes top, left, bottom, right, so the Thickness fields are reordered
			// to match.
			Control.LayoutMargins = new UIEdgeInsets((nfloat)padding.Top, (nfloat)padding.Left, (nfloat)padding.Bottom, (nfloat)padding.Right);
		}
		void AssignLabelFontSettings() {
			if(IsPlatformViewDisposed()) return;
			var element = Element;
			// Font attributes and auto-scaling come from the element, while family and size come
			// from ActualAppearance. After the font is set, a size change is reported, because the
			// label's size may change.
			var font = FontBuilder.CreateFont(element.LabelFontAttributes, ActualAppearance.LabelFontFamily, ActualAppearance.LabelFontSize, element.FontAutoScalingEnabled);
			Control.LabelFont = font.ConvertToUIFont(Element);
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void OnValueChanged(object sender, EventArgs args) {
			if(IsPlatformViewDisposed()) return;
			// Reads the native value, converts it to a nullable bool and writes it through the
			// renderer path into IsCheckedProperty. The write is skipped while AssignValue holds
			// the lock.
			locker.DoIfNotLocked(() => MauiReflection.IElementController.SetValueFromRenderer(Controller, CheckEdit.IsCheckedProperty, ValueConverters.ToNullableBool(Control.Value)));
		}
		/// <summary>
		/// Shared between AssignValue and OnValueChanged to break the element-to-control-to-element
		/// loop.
		/// </summary>
		readonly Locker locker = new Locker();
	}
}
