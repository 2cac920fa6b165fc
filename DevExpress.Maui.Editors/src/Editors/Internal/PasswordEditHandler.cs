/*
 * Connects a MAUI PasswordEdit element to the native iOS DXPasswordEdit control, building on the
 * shared text-edit handler and adding the password visibility icon and autofill settings. Property
 * and icon changes are routed to small update methods, and anything else goes to the base handler.
 * The show and hide images share a single PasswordIcon; both are loaded asynchronously, and after
 * each load ShowPassword chooses which of the two image indexes is displayed.
 */
using System;
using System.Drawing;
using UIKit;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using Foundation;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using ObjCRuntime;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;

namespace DevExpress.Maui.Editors.Internal {
	public class PasswordEditHandler : TextEditBaseHandler<PasswordEdit, DXPasswordEdit> {
		protected override DXPasswordEdit CreateNativeView() => new DXPasswordEdit();
		protected override PasswordEditActualAppearance ActualAppearance => Element.ActualAppearance;
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			// The autofill content type is applied at startup only when it has been explicitly
			// set, so otherwise the control keeps its own default. Later changes arrive through
			// UpdateValue.
			if(Element.IsSet(PasswordEdit.AutofillContentTypeProperty)) UpdateTextContentType();
		}
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(PasswordEdit.PasswordIconVisibility):
					Control.PasswordIconVisibility = ConvertIconVisibility(Element.PasswordIconVisibility);
					break;
				case nameof(PasswordEdit.ShowPasswordIcon):
					UpdateShowIcon();
					break;
				case nameof(PasswordEdit.HidePasswordIcon):
					UpdateHideIcon();
					break;
				case nameof(PasswordEdit.PasswordIconColor):
					UpdatePasswordIconColor();
					break;
				case nameof(PasswordEdit.AutofillContentType):
					UpdateTextContentType();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
			switch(e.IconType) {
				case IconType.ShowPassword:
					UpdateShowIcon();
					break;
				case IconType.HidePassword:
					UpdateHideIcon();
					break;
				default:
					base.OnIconPropertyChanged(sender, e);
					break;
			}
		}
		/// <summary>
		/// The password icon comes first among the trailing icons, before clear, end and error; the
		/// leading icons come from the base handler.
		/// </summary>
		protected override NSArray<DevExpress.iOS.Editors.DXIconSettings> RequestDefaultTrailingIcons()
			=> NSArray<DevExpress.iOS.Editors.DXIconSettings>.FromNSObjects(
				new PasswordIconSettings(),
				new ClearIconSettings(Controller.SendClearIconClicked),
				new DefaultIconSettings(Controller.SendEndIconClicked),
				new ErrorIconSettings(Controller.SendErrorIconClicked)
			);
		internal override void InitDefaultIcons() {
			if(IsPlatformViewDisposed()) return;
			base.InitDefaultIcons();
			if(Element.GetShowPasswordIcon() != null) {
				// The index is reset to -1 only while it points at the slot being replaced (0 for
				// the show image, 1 for the hide image); after the image loads, the update method
				// sets the index again.
				if(Control.PasswordIcon.ImageIndex == 0)
					Control.PasswordIcon.ImageIndex = -1;
				UpdateShowIcon();
			}
			if(Element.HidePasswordIcon != null) {
				if(Control.PasswordIcon.ImageIndex == 1)
					Control.PasswordIcon.ImageIndex = -1;
				UpdateHideIcon();
			}
			Control.PasswordIconVisibility = ConvertIconVisibility(Element.PasswordIconVisibility);
		}
		protected override void UpdateIconColors() {
			base.UpdateIconColors();
			UpdatePasswordIconColor();
		}
		internal override void OnIconsClearing() {
			if(IsPlatformViewDisposed()) return;
			// The password icon is disposed before the base clears the remaining icons.
			Control.PasswordIcon?.Dispose();
			base.OnIconsClearing();
		}
		void UpdatePasswordIconColor() {
			if(IsPlatformViewDisposed()) return;
			if(Control.PasswordIcon == null)
				return;
			Control.PasswordIcon.IconColor = ActualAppearance.PasswordIconColor.ToIconUIColorDX();
			Control.PasswordIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
			Control.PasswordIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
		}
		async void UpdateShowIcon() {
			if(IsPlatformViewDisposed()) return;
			if(Control?.PasswordIcon == null) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetShowPasswordIcon(), (img) => { 
				if(IsPlatformViewDisposed()) return;
				Control.PasswordShowImage = img;
				// After either image is replaced, the index is chosen again from ShowPassword: 1
				// when it is true, 0 when it is false. The platform view is checked again inside
				// the callback because it can be disposed while the image loads.
				Control.PasswordIcon.ImageIndex = Control.ShowPassword ? 1 : 0;
			});
		}
		async void UpdateHideIcon() {
			if(IsPlatformViewDisposed()) return;
			if(Control?.PasswordIcon == null) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.HidePasswordIcon, (img) => { 
				if(IsPlatformViewDisposed()) return;
				Control.PasswordHideImage = img;
				Control.PasswordIcon.ImageIndex = Control.ShowPassword ? 1 : 0;
			});
		}
		private void UpdateTextContentType() {
			if(IsPlatformViewDisposed()) return;
			// The mapped content type is always assigned, even when it is null or empty.
			// Autocorrection is switched to Yes only for a non-empty type on iOS 13 or later; in
			// every other case the control's autocorrection setting is left unchanged.
			NSString contentType = DevExpress.Maui.Editors.iOS.Internal.AutofillContentTypeExtensions.ToTextContentType(Element.AutofillContentType);
			Control.TextContentType = contentType;
			if(!string.IsNullOrEmpty((string)contentType)) {
				if(UIDevice.CurrentDevice.CheckSystemVersion(13, 0)) {
					Control.AutocorrectionType = UITextAutocorrectionType.Yes;
				}
			}
		}
	}
}
