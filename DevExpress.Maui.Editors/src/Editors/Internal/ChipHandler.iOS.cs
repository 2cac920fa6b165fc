/*
 * Connects the MAUI Chip and InputChipGroup controls to their native iOS chip views. ChipHandler
 * turns each changed Chip property name into writes on the DXChip's appearance states, icons,
 * padding and content. On connect and on UpdateAll it replays every public Chip property through
 * UpdateValue. Icons load asynchronously, and each result callback checks again that the native
 * view still exists before using it. InputChipGroupHandler adds a minimum editor size and a view
 * provider that appends the group's inner editor as one extra item after the chips.
 */
using CoreGraphics;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using UIKit;
using MauiVerticalAlignment = Microsoft.Maui.TextAlignment;
using MauiHorizontalAlignment = Microsoft.Maui.TextAlignment;
using Font = Microsoft.Maui.Font;

namespace DevExpress.Maui.Editors.Internal {
	public class ChipHandler : DXViewHandler<Chip, DXChip> {
		/// <summary>
		/// Colors, sizes, fonts and padding are read through Element.ActualAppearance rather than
		/// the Chip's own properties. Text, template, flags and visibility toggles come straight
		/// from Element.
		/// </summary>
		ChipActualAppearance ActualAppearance => Element.ActualAppearance;
		public override void UpdateValue(string propertyName) {
			// This guard also covers the reflection-driven replay in AssignProperties, so no
			// property write reaches a disposed native view.
			if(IsPlatformViewDisposed()) return;
			switch(propertyName) {
				case nameof(Chip.IsVisible):
					UpdateVisibility();
					break;
				case nameof(Chip.BorderThickness):
					AssignBorderThickness();
					break;
				case nameof(Chip.CornerRadius):
					AssignCornerRadius();
					break;
				case nameof(Chip.BackgroundColor):
					// Normal colors go only to NormalAppearance; the focused normal state gets no
					// color here.
					Control.NormalAppearance.BackgroundColor = ActualAppearance.BackgroundColor.ToUIColorDX();
					break;
				case nameof(Chip.TextColor):
					Control.NormalAppearance.TextColor = ActualAppearance.TextColor.ToUIColorDX();
					break;
				case nameof(Chip.BorderColor):
					Control.NormalAppearance.BorderColor = ActualAppearance.BorderColor.ToUIColorDX();
					break;
				case nameof(Chip.IconColor):
					// Each icon color case does nothing while the matching native icon object
					// (Icon, CheckedIcon or ClearIcon) is null.
					if(Control.Icon is null) break;
					Control.Icon.IconColor = ActualAppearance.IconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.CheckIconColor):
					if(Control.CheckedIcon is null) break;
					Control.CheckedIcon.IconColor = ActualAppearance.CheckIconColor.ToIconUIColorDX();
					// The check icon color is also written to the focused slot, so the check icon
					// has the same color when focused.
					Control.CheckedIcon.FocusedIconColor = ActualAppearance.CheckIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.RemoveIconColor):
					if(Control.ClearIcon is null) break;
					Control.ClearIcon.IconColor = ActualAppearance.RemoveIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.DisabledBackgroundColor):
					Control.NormalDisabledAppearance.BackgroundColor = ActualAppearance.DisabledBackgroundColor.ToUIColorDX();
					break;
				case nameof(Chip.DisabledTextColor):
					Control.NormalDisabledAppearance.TextColor = ActualAppearance.DisabledTextColor.ToUIColorDX();
					break;
				case nameof(Chip.DisabledBorderColor):
					Control.NormalDisabledAppearance.BorderColor = ActualAppearance.DisabledBorderColor.ToUIColorDX();
					break;
				case nameof(Chip.DisabledIconColor):
					if(Control.Icon is null) break;
					Control.Icon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.DisabledCheckIconColor):
					if(Control.CheckedIcon is null) break;
					Control.CheckedIcon.DisabledIconColor = ActualAppearance.DisabledCheckIconColor.ToIconUIColorDX();
					Control.CheckedIcon.SelectedDisabledIconColor = ActualAppearance.DisabledCheckIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.DisabledRemoveIconColor):
					if(Control.ClearIcon is null) break;
					Control.ClearIcon.DisabledIconColor = ActualAppearance.DisabledRemoveIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.PressedBackgroundColor):
					Control.NormalPressedAppearance.BackgroundColor = ActualAppearance.PressedBackgroundColor.ToUIColorDX();
					// One pressed color serves both the normal-pressed and selected-pressed
					// states, so a selected chip has no separate pressed color.
					Control.SelectedPressedAppearance.BackgroundColor = ActualAppearance.PressedBackgroundColor.ToUIColorDX();
					break;
				case nameof(Chip.PressedTextColor):
					Control.NormalPressedAppearance.TextColor = ActualAppearance.PressedTextColor.ToUIColorDX();
					Control.SelectedPressedAppearance.TextColor = ActualAppearance.PressedTextColor.ToUIColorDX();
					break;
				case nameof(Chip.PressedBorderColor):
					Control.NormalPressedAppearance.BorderColor = ActualAppearance.PressedBorderColor.ToUIColorDX();
					Control.SelectedPressedAppearance.BorderColor = ActualAppearance.PressedBorderColor.ToUIColorDX();
					break;
				case nameof(Chip.PressedIconColor):
					if(Control.Icon is null) break;
					Control.Icon.PressedIconColor = ActualAppearance.PressedIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.PressedCheckIconColor):
					if(Control.CheckedIcon is null) break;
					Control.CheckedIcon.PressedIconColor = ActualAppearance.PressedCheckIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.PressedRemoveIconColor):
					if(Control.ClearIcon is null) break;
					Control.ClearIcon.PressedIconColor = ActualAppearance.PressedRemoveIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.SelectedBackgroundColor):
					Control.SelectedAppearance.BackgroundColor = ActualAppearance.SelectedBackgroundColor.ToUIColorDX();
					// Selected colors cover both the selected and selected-focused states.
					Control.SelectedFocusedAppearance.BackgroundColor = ActualAppearance.SelectedBackgroundColor.ToUIColorDX();
					break;
				case nameof(Chip.SelectedTextColor):
					Control.SelectedAppearance.TextColor = ActualAppearance.SelectedTextColor.ToUIColorDX();
					Control.SelectedFocusedAppearance.TextColor = ActualAppearance.SelectedTextColor.ToUIColorDX();
					break;
				case nameof(Chip.SelectedBorderColor):
					Control.SelectedAppearance.BorderColor = ActualAppearance.SelectedBorderColor.ToUIColorDX();
					Control.SelectedFocusedAppearance.BorderColor = ActualAppearance.SelectedBorderColor.ToUIColorDX();
					break;
				case nameof(Chip.SelectedIconColor):
					if(Control.Icon is null) break;
					// The selected icon color is stored in the native FocusedIconColor slot. The
					// remove icon below is handled the same way.
					Control.Icon.FocusedIconColor = ActualAppearance.SelectedIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.SelectedRemoveIconColor):
					if(Control.ClearIcon is null) break;
					Control.ClearIcon.FocusedIconColor = ActualAppearance.SelectedRemoveIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.SelectedDisabledBackgroundColor):
					Control.SelectedDisabledAppearance.BackgroundColor = ActualAppearance.SelectedDisabledBackgroundColor.ToUIColorDX();
					break;
				case nameof(Chip.SelectedDisabledTextColor):
					Control.SelectedDisabledAppearance.TextColor = ActualAppearance.SelectedDisabledTextColor.ToUIColorDX();
					break;
				case nameof(Chip.SelectedDisabledBorderColor):
					Control.SelectedDisabledAppearance.BorderColor = ActualAppearance.SelectedDisabledBorderColor.ToUIColorDX();
					break;
				case nameof(Chip.SelectedDisabledIconColor):
					if(Control.Icon is null) break;
					Control.Icon.SelectedDisabledIconColor = ActualAppearance.SelectedDisabledIconColor.ToIconUIColorDX();
					break;
				case nameof(Chip.SelectedDisabledRemoveIconColor):
					if(Control.ClearIcon is null) break;
					Control.ClearIcon.SelectedDisabledIconColor = ActualAppearance.SelectedDisabledRemoveIconColor.ToIconUIColorDX();
					break;
				// All four font inputs rebuild a single font in UpdateFonts, so any one of them
				// changing rewrites the font of all eight appearance states.
				case nameof(Chip.FontAttributes):
				case nameof(Chip.FontAutoScalingEnabled):
				case nameof(Chip.FontFamily):
				case nameof(Chip.FontSize):
					UpdateFonts();
					break;
				case nameof(Chip.UseRippleEffect):
					Control.AllowRippleEffect = Element.UseRippleEffect;
					break;
				case nameof(Chip.Padding):
					AssignPadding();
					break;
				case nameof(Chip.Text):
					// A null Text becomes an empty NSString rather than a null native string.
					Control.Text = new NSString(Element.Text ?? string.Empty);
					break;
				case nameof(Chip.ContentTemplate):
				// A BindingContext change rebuilds the templated content, because AssignContent
				// requests the template view with Element.BindingContext.
				case nameof(InputView.BindingContext):
					AssignContent();
					break;
				case nameof(Chip.IconIndent):
					Control.IconIndent = (NFloat)ActualAppearance.IconIndent;
					// The icon indent applies to both the leading icon and the clear icon.
					Control.ClearIconIndent = (NFloat)ActualAppearance.IconIndent;
					break;
				case nameof(Chip.Icon):
					AssignIcon();
					break;
				case nameof(Chip.RemoveIcon):
					AssignRemoveIcon();
					break;
				case nameof(Chip.CheckIcon):
					AssignCheckIcon();
					break;
				// Padding is reassigned after each selection or icon-visibility toggle, so
				// ContentPadding is read from ActualAppearance again once the state has changed.
				case nameof(Chip.IsSelected):
					Control.IsSelected = Element.IsSelected;
					AssignPadding();
					break;
				case nameof(Chip.IsIconVisible):
					// The icon is shown only when it is both requested and set. AssignIcon applies
					// the same rule to the loaded image.
					Control.IsIconVisible = Element.IsIconVisible && Element.Icon is not null;
					AssignPadding();
					break;
				case nameof(Chip.IsRemoveIconVisible):
					Control.IsClearIconVisible = Element.IsRemoveIconVisible;
					AssignPadding();
					break;
				case nameof(Chip.IsCheckIconVisible):
					Control.IsCheckedIconVisible = Element.IsCheckIconVisible;
					AssignPadding();
					break;
				case nameof(Chip.RoundedIcon):
					Control.AllowRoundedIcon = Element.RoundedIcon;
					break;
				case nameof(Chip.IconSize):
					Control.IconSize = new CGSize(ActualAppearance.IconSize.Width, ActualAppearance.IconSize.Height);
					break;
				case nameof(Chip.VerticalContentAlignment):
					// Both alignment aliases name the same TextAlignment enum. Start maps to Top,
					// End to Bottom, and anything else falls back to Center.
					Control.ContentVerticalAlignment = Element.VerticalContentAlignment switch {
						MauiVerticalAlignment.Start => DXVerticalAlignment.Top,
						MauiVerticalAlignment.End => DXVerticalAlignment.Bottom,
						MauiVerticalAlignment.Center => DXVerticalAlignment.Center,
						_ => DXVerticalAlignment.Center
					};
					break;
				case nameof(Chip.HorizontalContentAlignment):
					Control.ContentHorizontalAlignment = Element.HorizontalContentAlignment switch {
						MauiHorizontalAlignment.Start => DXHorizontalAlignment.Left,
						MauiHorizontalAlignment.End => DXHorizontalAlignment.Right,
						MauiHorizontalAlignment.Center => DXHorizontalAlignment.Center,
						_ => DXHorizontalAlignment.Center
					};
					break;
				case nameof(Chip.IsEnabled):
					// The base handler applies IsEnabled to the native view. The MAUI element
					// built from ContentTemplate is then updated as well, because it is not
					// reached by the base call.
					base.UpdateValue(propertyName);
					if(content is not null)
						content.IsEnabled = Element.IsEnabled;
					break;
				default:
					base.UpdateValue(propertyName);
					break;
			}
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			// Base updates run first, then every Chip property is replayed.
			base.UpdateAll();
			AssignProperties();
		}
		void UpdateFonts() {
			// The font is built from the ActualAppearance family and size at Regular weight.
			// Element.FontAttributes such as bold or italic are then layered on, and the result is
			// converted using Element.
			var font = Font.OfSize(ActualAppearance.FontFamily, ActualAppearance.FontSize, FontWeight.Regular, FontSlant.Default, Element.FontAutoScalingEnabled).WithAttributes(Element.FontAttributes).ConvertToUIFont(Element);
			Control.NormalAppearance.Font = font;
			Control.NormalFocusedAppearance.Font = font;
			Control.NormalPressedAppearance.Font = font;
			Control.NormalDisabledAppearance.Font = font;
			Control.SelectedAppearance.Font = font;
			Control.SelectedFocusedAppearance.Font = font;
			Control.SelectedPressedAppearance.Font = font;
			Control.SelectedDisabledAppearance.Font = font;
		}
		/// <summary>
		/// Guards OnContentMeasureInvalidated so the size notification is dispatched under this
		/// lock.
		/// </summary>
		Locker locker_OnContentMeasureInvalidated = new Locker();

		protected override DXChip CreateNativeView() {
			return new DXChip();
		}
		protected override void ConnectHandler(DXChip nativeView) {
			base.ConnectHandler(nativeView);
			// The native delegate is created around Element and cleared again in
			// DisconnectHandler.
			Control.WeakDelegate = new DXChipDelegate(Element);
			// This is only a starting value. AssignProperties replays RoundedIcon afterwards and
			// can overwrite it.
			Control.AllowRoundedIcon = false;
			// The event is subscribed before the first full replay and removed in
			// DisconnectHandler.
			Element.IconPropertyChanged += OnIconPropertyChanged;
			AssignProperties();
		}
		protected override void DisconnectHandler(DXChip nativeView) {
			base.DisconnectHandler(nativeView);
			nativeView.WeakDelegate = null;
			Element.IconPropertyChanged -= OnIconPropertyChanged;
		}
		/// <summary>
		/// Each IconType routes to its own asynchronous loader. Values not listed are ignored.
		/// </summary>
		void OnIconPropertyChanged(object sender, IconPropertyChangedEventArgs<Chip.IconType> e) {
			switch(e.IconType) {
				case Chip.IconType.Icon:
					AssignIcon();
					break;
				case Chip.IconType.Check:
					AssignCheckIcon();
					break;
				case Chip.IconType.Remove:
					AssignRemoveIcon();
					break;
			}
		}
		void AssignProperties() {
			if(IsPlatformViewDisposed()) return;
			// Every public instance property of Chip, inherited ones included, is pushed through
			// UpdateValue. Names with no case go to base.UpdateValue. Reflection does not
			// guarantee property order, so no case may depend on another having run first.
			foreach(var property in typeof(Chip).GetProperties(BindingFlags.Public | BindingFlags.Instance))
				UpdateValue(property.Name);
		}
		void AssignBorderThickness() {
			if(IsPlatformViewDisposed()) return;
			// One border width is copied to all eight normal and selected appearance states.
			NFloat thickness = (NFloat)ActualAppearance.BorderThickness;
			Control.NormalAppearance.BorderWidth = thickness;
			Control.NormalFocusedAppearance.BorderWidth = thickness;
			Control.NormalPressedAppearance.BorderWidth = thickness;
			Control.NormalDisabledAppearance.BorderWidth = thickness;
			Control.SelectedAppearance.BorderWidth = thickness;
			Control.SelectedFocusedAppearance.BorderWidth = thickness;
			Control.SelectedPressedAppearance.BorderWidth = thickness;
			Control.SelectedDisabledAppearance.BorderWidth = thickness;
		}
		void AssignCornerRadius() {
			if(IsPlatformViewDisposed()) return;
			var cornerRadius = ActualAppearance.CornerRadius;
			// The null marker removes the native radius entirely. Otherwise an existing
			// DXBorderRadius is reused, or one is created. For example, CornerRadius (8,8,0,0)
			// gives top corners 8 and bottom corners 0.
			if(cornerRadius == DXCornerRadius.NullCornerRadius) {
				Control.BorderRadius = null;
				return;
			}
			Control.BorderRadius ??= new DXBorderRadius();
			Control.BorderRadius.TopLeftCornerRadius = (NFloat)cornerRadius.TopLeft;
			Control.BorderRadius.TopRightCornerRadius = (NFloat)cornerRadius.TopRight;
			Control.BorderRadius.BottomLeftCornerRadius = (NFloat)cornerRadius.BottomLeft;
			Control.BorderRadius.BottomRightCornerRadius = (NFloat)cornerRadius.BottomRight;
		}
		/// <summary>
		/// The image may finish loading after the view is disposed, so the callback checks again.
		/// The icon stays hidden when the image is null, even if IsIconVisible is true, and padding
		/// is reassigned once the icon state is known.
		/// </summary>
		async void AssignIcon() {
			if(IsPlatformViewDisposed()) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetIconImage(), img => {
				if(IsPlatformViewDisposed()) return;
				Control.IsIconVisible = img is not null && Element.IsIconVisible;
				Control.IconImage = img;
				AssignPadding();
			});
		}
		async void AssignRemoveIcon() {
			if(IsPlatformViewDisposed()) return;
			// The loaded image replaces the clear icon image, including when it is null.
			// Visibility is left to IsRemoveIconVisible.
			await ImageConverter.SetPlatformImageAsync(this, Element.GetRemoveIconImage(), img => {
				if(IsPlatformViewDisposed()) return;
				Control.ClearIconImage = img;
			});
		}
		async void AssignCheckIcon() {
			if(IsPlatformViewDisposed()) return;
			await ImageConverter.SetPlatformImageAsync(this, Element.GetCheckIconImage(), img => {
				if(IsPlatformViewDisposed()) return;
				Control.CheckedIconImage = img;
			});
		}
		void AssignPadding() {
			if(IsPlatformViewDisposed()) return;
			var padding = ActualAppearance.Padding;
			// UIEdgeInsets takes top, left, bottom, right, while Thickness is left, top, right,
			// bottom. For example, Thickness(4,2,6,8) becomes UIEdgeInsets(2,4,8,6).
			Control.ContentPadding = new UIEdgeInsets((NFloat)padding.Top, (NFloat)padding.Left, (NFloat)padding.Bottom, (NFloat)padding.Right);
		}
		void UpdateVisibility() {
			if(IsPlatformViewDisposed()) return;
			// A visibility change only asks the native view for a new layout.
			Control.RequestLayout();
		}
		void AssignContent() {
			if(IsPlatformViewDisposed()) return;
			// With no template, both view and content stay null, which clears ContentView and
			// stops tracking the old content.
			var dataTemplate = Element.ContentTemplate;
			UIView view = null;
			VisualElement content = null;
			if(dataTemplate is not null) {
				var provider = new TemplatedViewProvider(Element, dataTemplate, true);
				view = provider.RequestView(Element.BindingContext);
				provider.EnableView(view);
				content = provider.GetXamarinViewByNative(view);
			}
			// The MeasureInvalidated subscription moves from the previous content to the new one,
			// so only the current content can trigger size notifications.
			if(this.content != content) {
				if(this.content is not null)
					this.content.MeasureInvalidated -= OnContentMeasureInvalidated;
				if(content is not null)
					content.MeasureInvalidated += OnContentMeasureInvalidated;
				this.content = content;
			}
			// The platform size change is signalled only when the native content view actually
			// changes.
			if(Control.ContentView != view) {
				Control.ContentView = view;
				MauiReflection.VisualElement.PlatformSizeChanged(Element);
			}
		}
		void OnContentMeasureInvalidated(object sender, EventArgs e) {
			// A measure change in the templated content is forwarded as a platform size change on
			// Element, dispatched through Element.Dispatcher under the locker.
			locker_OnContentMeasureInvalidated.DispatchLockedActionIfNotLocked(Element.Dispatcher, () => {
				MauiReflection.VisualElement.PlatformSizeChanged(Element);
			});
		}

		/// <summary>
		/// The MAUI element produced from ContentTemplate. It is kept for unsubscribing
		/// MeasureInvalidated and for passing IsEnabled down.
		/// </summary>
		VisualElement content;
	}
	public class InputChipGroupHandler : ChipGroupHandler<InputChipGroup> {
		protected override InputChipGroupActualAppearance ActualAppearance => (InputChipGroupActualAppearance)base.ActualAppearance;
		public override void UpdateValue(string propertyName) {
			if(IsPlatformViewDisposed()) return;
			switch(propertyName) {
				// Width and height changes both rebuild the same CGSize from the current values of
				// the two properties.
				case nameof(InputChipGroup.EditorMinimumWidth):
					UpdateMinInputViewSize();
					break;
				case nameof(InputChipGroup.EditorMinimumHeight):
					UpdateMinInputViewSize();
					break;
				default:
					base.UpdateValue(propertyName);
					break;
			}
		}
		void UpdateMinInputViewSize() {
			if(IsPlatformViewDisposed()) return;
			Control.MinInputViewSize = new CGSize(ActualAppearance.EditorMinimumWidth, ActualAppearance.EditorMinimumHeight);
		}
		/// <summary>
		/// Supplies the provider that appends the inner editor after the chips.
		/// </summary>
		internal override CGViewProvider<InputChipGroup> CreateViewProvider() => new InCGViewProvider(this);
	}


	/// <summary>
	/// Exposes one item more than the base provider: the last index is the inner editor's platform
	/// view with view type 1, and all other indices are chips.
	/// </summary>
	class InCGViewProvider : CGViewProvider<InputChipGroup> {
		/// <summary>
		/// The editor handler is held weakly, so this provider does not keep it alive.
		/// </summary>
		WeakReference editorHandlerRef;
		IPlatformViewHandler EditorHandler => editorHandlerRef.Target as IPlatformViewHandler;
		public InCGViewProvider(InputChipGroupHandler handler) : base(handler) {
		}
		public override void UpdateView(UIView view, int index) {
			// Chip indices go to the base provider. The last slot only updates the editor's Hidden
			// flag, which hides it unless InnerEditor is visible; a null ChipGroup or editor also
			// hides it.
			if(index < ItemCount - 1) {
				base.UpdateView(view, index);
				return;
			}
			var handler = EditorHandler;
			if(!handler.PlatformView.IsDisposed())
				handler.PlatformView.Hidden = !(ChipGroup?.InnerEditor?.IsVisible ?? false);
		}
		public override int GetViewTypeByIndex(int index) {
			// For example, with 3 chips ItemCount is 4: indices 0 to 2 are chips, and index 3 is
			// the editor with type 1.
			if(index >= ItemCount - 1) return 1;
			return base.GetViewTypeByIndex(index);
		}
		public override int ItemCount => base.ItemCount + 1;
		public override UIView GetViewByIndex(int index) {
			if(index >= ItemCount - 1) return EditorHandler?.PlatformView;
			return base.GetViewByIndex(index);
		}
		/// <summary>
		/// AssignEditorHandler runs after base.InitView and reads ChipGroup.
		/// </summary>
		internal override void InitView(InputChipGroup _chipGroup) {
			base.InitView(_chipGroup);
			AssignEditorHandler();
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// On disposal the editor's handler is disconnected before the base provider is
				// disposed.
				EditorHandler.DisconnectHandler();
			}
			base.Dispose(disposing);
		}
		void AssignEditorHandler() {
			// The inner editor is added as a logical child of the group before its handler is
			// obtained through ViewHelper.ToHandler and stored weakly.
			ChipGroup.AddLogicalChild(ChipGroup.InnerEditor);
			editorHandlerRef = new WeakReference(ViewHelper.ToHandler(ChipGroup.InnerEditor));
		}
	}
}
