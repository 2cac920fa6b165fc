/*
 * Connects a TimeEdit element to a native DXTimeEdit. The time flows out through SetTimeToNative,
 * which runs when the element raises TimeChanged and during UpdateAll. It flows back when the
 * native control calls DateEditDidChangeTime on TimeDelegate, which hands hour and minute to
 * SetTimeFromNative. One TimeDelegate instance serves both as the text-edit delegate and as the
 * date delegate, and it holds the handler only weakly. IsPickerShown and focus are mirrored: a
 * picker change focuses or unfocuses the element, and a focus change writes IsPickerShown back.
 */
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using NativeViewT = DevExpress.iOS.Editors.DXTimeEdit;
using VirtualViewT = DevExpress.Maui.Editors.TimeEdit;

namespace DevExpress.Maui.Editors.Internal {
	public class TimeEditHandler : EditBaseHandler<VirtualViewT, NativeViewT> {
		/// <summary>
		/// Created once in the constructor. The same instance is returned by GetDelegate and
		/// assigned as WeakDateDelegate.
		/// </summary>
		TimeDelegate TimeDelegate { get; }
		protected override TimeEditActualAppearance ActualAppearance => Element.ActualAppearance;
		internal override ITimeEditController Controller => Element;

		public TimeEditHandler() {
			TimeDelegate = new TimeDelegate(this);
		}
		protected override NSObject GetDelegate() {
			return TimeDelegate;
		}

		protected override NativeViewT CreateNativeView() {
			return new NativeViewT();
		}
		protected override void SetupNativeControl() {
			base.SetupNativeControl();
			// The date delegate is assigned after the base setup, on the control that setup
			// configured.
			Control.WeakDateDelegate = TimeDelegate;
		}

		protected override void ConnectHandler(NativeViewT nativeView) {
			base.ConnectHandler(nativeView);
			Element.TimeChanged += OnElementTimeChanged;
			// RaiseForceChange is relayed to the control's ForceTimeChanged.
			Element.RaiseForceChange += OnForceChange;
		}
		protected override void DisconnectHandler(NativeViewT nativeView) {
			base.DisconnectHandler(nativeView);
			Element.TimeChanged -= OnElementTimeChanged;
			Element.RaiseForceChange -= OnForceChange;
		}
		public override void Dispose(bool disposing) {
			if(disposing) {
				Element.TimeChanged -= OnElementTimeChanged;
				Element.RaiseForceChange -= OnForceChange;
			}
			base.Dispose(disposing);
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) 
				return;
			base.UpdateAll();
			// The format mode is set before the time is pushed at the end of the refresh.
			UpdateTimeFormatMode();
			Control.SetTimeOnShowDialog = Element.SetTimeOnShowDialog;
			Control.ShowTimeIcon = Element.IsTimeIconVisible;
			SetTimeToNative();
		}
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(VirtualViewT.TimeFormatMode):
					UpdateTimeFormatMode();
					// The display text is re-read after the format mode changes.
					SetDisplayTextFromNative();
					break;
				case nameof(VirtualViewT.IsTimeIconVisible):
					Control.ShowTimeIcon = Element.IsTimeIconVisible;
					break;
				// IsPickerShown drives focus, and focus writes IsPickerShown back as IsFocused.
				// Setting IsPickerShown to true focuses the element, which writes true again, so
				// the two stay equal.
				case nameof(VirtualViewT.IsPickerShown):
					UpdateFocus();
					break;
				case nameof(VirtualViewT.IsFocused):
					UpdateIsPickerShown();
					base.UpdateValue(property);
					break;
				case nameof(VirtualViewT.TimeIcon):
					UpdateTimeIcon();
					break;
				case nameof(VirtualViewT.TimeIconColor):
					UpdateTimeIconColor();
					break;
				case nameof(VirtualViewT.SetTimeOnShowDialog):
					Control.SetTimeOnShowDialog = Element.SetTimeOnShowDialog;
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}

		/// <summary>
		/// Changes to the time icon are handled here; all other icon types go to the base.
		/// </summary>
		internal override void OnIconPropertyChanged(object? sender, IconPropertyChangedArgs e) {
			if(e.IconType == IconType.Time) {
				UpdateTimeIcon();
				return;
			}
			base.OnIconPropertyChanged(sender, e);
		}

		void UpdateFocus() {
			if(Element.IsPickerShown)
				Element.Focus();
			else Element.Unfocus();
		}

		void UpdateIsPickerShown() {
			MauiReflection.IElementController.SetValueFromRenderer(Controller, VirtualViewT.IsPickerShownProperty, Element.IsFocused);
		}

		protected override void UpdateIconColors() {
			base.UpdateIconColors();
			UpdateTimeIconColor();
		}
		/// <summary>
		/// For a custom time icon, ImageIndex is set to -1 first. It only becomes 0 once the
		/// asynchronous load in UpdateTimeIcon hands back the image.
		/// </summary>
		internal override void InitDefaultIcons() {
			if(IsPlatformViewDisposed()) return;
			base.InitDefaultIcons();
			if(Element.GetTimeIcon() != null) {
				Control.TimeIcon.ImageIndex = -1;
				UpdateTimeIcon();
			}
		}

		protected override NSArray<DXIconSettings> RequestDefaultTrailingIcons() {
			// Trailing icons are ordered clear, time, default, error. The casts are needed because
			// Controller is typed as ITimeEditController here.
			return NSArray<DXIconSettings>.FromNSObjects([
				new ClearIconSettings(((IEditController)Controller).SendClearIconClicked),
				new TimeIconSettings(Controller.SendTimeIconClicked),
				new DefaultIconSettings(((IEditController)Controller).SendEndIconClicked),
				new ErrorIconSettings(((IEditController)Controller).SendErrorIconClicked)
			]);
		}

		internal override void OnIconsClearing() {
			if(IsPlatformViewDisposed()) return;
			Control.TimeIcon?.Dispose();
			base.OnIconsClearing();
		}

		/// <summary>
		/// Deliberately empty. Native text changes are not written to the element; the time arrives
		/// through DateEditDidChangeTime instead.
		/// </summary>
		internal override void OnTextChanged(string newText, NSString reason) {
		}

		/// <summary>
		/// The disabled and selected-disabled colours both take DisabledIconColor.
		/// </summary>
		void UpdateTimeIconColor() {
			if(IsPlatformViewDisposed()) return;
			if(Control.TimeIcon == null) return;
			Control.TimeIcon.IconColor = ActualAppearance.TimeIconColor.ToIconUIColorDX();
			Control.TimeIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
			Control.TimeIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
		}
		void OnForceChange(object sender, System.EventArgs e) {
			if(IsPlatformViewDisposed()) return;
			Control.ForceTimeChanged();
		}
		void OnElementTimeChanged(object sender, System.EventArgs e) {
			SetTimeToNative();
		}

		/// <summary>
		/// Only Hour and Minute are passed, so any finer part of the time does not reach the
		/// control. A null time clears the control.
		/// </summary>
		void SetTimeToNative() {
			if(IsPlatformViewDisposed()) return;
			if(Element.Time.HasValue) {
				var time = Element.Time.Value;
				Control.SetTime(time.Hour, time.Minute);
			}
			else {
				Control.ClearTime();
			}
		}
		/// <summary>
		/// The display text is refreshed before the element receives the new time.
		/// </summary>
		internal void SetTimeFromNative(int hour, int minute) {
			SetDisplayTextFromNative();
			Element.SetTimeFromNative(hour, minute);
		}

		void UpdateTimeFormatMode() {
			if(IsPlatformViewDisposed()) return;
			// Any mode not matched by the switch leaves the control's current mode unchanged.
			switch(Element.TimeFormatMode) {
				case TimeFormatMode.Auto:
					Control.TimeFormatMode = DXTimeFormatMode.Auto;
					break;
				case TimeFormatMode.HourFormat12:
					Control.TimeFormatMode = DXTimeFormatMode.HourFormat12;
					break;
				case TimeFormatMode.HourFormat24:
					Control.TimeFormatMode = DXTimeFormatMode.HourFormat24;
					break;
			}
		}
		async void UpdateTimeIcon() {
			if(IsPlatformViewDisposed()) return;
			if(Control?.TimeIcon == null) {
				return;
			}
			// The callback can run after the await, when the control may already be disposed, so
			// it checks again. It replaces image slot 0 and selects that slot.
			void setTimeIcon(UIKit.UIImage? img) {
				if(IsPlatformViewDisposed()) return;
				Control.TimeIcon.ReplaceImage(0, img);
				Control.TimeIcon.ImageIndex = 0;
			}
			await ImageConverter.SetPlatformImageAsync(this, Element.GetTimeIcon(), setTimeIcon);
		}
	}

	/// <summary>
	/// Keeps its own weak reference typed as TimeEditHandler. Of the date callbacks, only the time
	/// change is forwarded; date, min date and max date changes are ignored.
	/// </summary>
	class TimeDelegate : TextEditBaseDelegate<NativeViewT>, IDateEditDelegate {
		System.WeakReference handlerRef;
		TimeEditHandler? Handler => handlerRef.Target as TimeEditHandler;

		public TimeDelegate(TimeEditHandler handler) : base(handler) {
			handlerRef = new System.WeakReference(handler);
		}
		void IDateEditDelegate.DateEditDidChangeDate(DXPickerEditBase dateEdit, int year, int month, int day) {

		}
		void IDateEditDelegate.DateEditDidChangeMinDate(DXPickerEditBase dateEdit, int year, int month, int day) {

		}
		void IDateEditDelegate.DateEditDidChangeMaxDate(DXPickerEditBase dateEdit, int year, int month, int day) {

		}
		void IDateEditDelegate.DateEditDidChangeTime(DXPickerEditBase dateEdit, int hour, int minute) {
			Handler?.SetTimeFromNative(hour, minute);
		}
	}
}
