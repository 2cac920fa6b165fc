/*
 * Connects an editor element of the cross-platform view layer to its native iOS text-edit control
 * and keeps the two in step. ConnectHandler installs the native delegate, pushes every editor
 * property once through UpdateAll, copies the native display text back into the element and
 * subscribes to icon changes. After that, UpdateValue copies single property changes, and most
 * styled values come from ActualAppearance rather than from the element itself. Native callbacks
 * arrive through the explicit ITextEditDelegateImpl members and are forwarded to internal hooks.
 * Those hooks write focus, display text and box margin back into the element as renderer-set
 * values. Icon images load asynchronously and are applied to slot 0 of each native icon only if
 * the platform view is still alive.
 */
#nullable disable
using System;
using System.ComponentModel;
using Microsoft.Maui.Handlers;
using UIKit;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Generic over an EditBase element and a DXTextEditBase control. Subclasses supply the
    /// delegate object, the default trailing icons and the text-change handling, and they may
    /// override the virtual hooks and property updates.
    /// </summary>
    public abstract class EditBaseHandler<TVirtualView, TNativeView> : DXViewHandler<TVirtualView, TNativeView>, ITextEditDelegateImpl where TVirtualView : EditBase where TNativeView : DXTextEditBase {

        /// <summary>
        /// Called once per connect by SetupNativeControl, before base.ConnectHandler runs. The
        /// handler keeps the result in Delegate and disposes it in Dispose.
        /// </summary>
        protected abstract NSObject GetDelegate();
        /// <summary>
        /// Returned to the native control when it asks for trailing icons through the delegate
        /// interface. The explicit interface member also stores the result in TrailingIcons.
        /// </summary>
        protected abstract NSArray<DXIconSettings> RequestDefaultTrailingIcons();
        /// <summary>
        /// Reached from the native control only while PlatformView is non-null, because the
        /// interface member checks that first. The reason string is passed on unchanged.
        /// </summary>
        internal abstract void OnTextChanged(string newText, NSString reason);
        /// <summary>
        /// Set only when the native control requests default trailing icons, so it stays null until
        /// that first request.
        /// </summary>
        internal NSArray<DXIconSettings> TrailingIcons { get; private set; }

        /// <summary>
        /// Uses EditBaseMapper, which extends DXViewMapper with the background entries declared
        /// below.
        /// </summary>
        protected EditBaseHandler() : base(EditBaseMapper) { }

        /// <summary>
        /// A plain cast of VirtualView. It is null while no element is attached and throws if the
        /// element does not implement IEditController.
        /// </summary>
        internal virtual IEditController Controller {
            get { return (IEditController)VirtualView; }
        }
        /// <summary>
        /// Keeps the object handed to the native control's WeakDelegate, so Dispose can dispose it
        /// later.
        /// </summary>
        NSObject Delegate { get; set; }

        /// <summary>
        /// The delegate must be installed before base.ConnectHandler and UpdateAll run. The display
        /// text is read only after every property has been pushed, and the icon subscription and
        /// layout wrapper are added last.
        /// </summary>
        protected override void ConnectHandler(TNativeView nativeView) {
            SetupNativeControl();
            base.ConnectHandler(nativeView);
            UpdateAll();
            SetDisplayTextFromNative();
            Controller.IconPropertyChanged += OnIconPropertyChanged;
            VirtualView.EditorLayoutWrapper = new NativeEditorLayoutWrapper(nativeView);
        }

        /// <summary>
        /// Removes the icon subscription and the layout wrapper that ConnectHandler added. The
        /// delegate and the native icons are released by Dispose instead.
        /// </summary>
        protected override void DisconnectHandler(TNativeView nativeView) {
            base.DisconnectHandler(nativeView);
            Controller.IconPropertyChanged -= OnIconPropertyChanged;
            VirtualView.EditorLayoutWrapper = null;
        }

        protected virtual void SetupNativeControl() {
            Delegate = GetDelegate();
            PlatformView.WeakDelegate = Delegate;
        }

        /// <summary>
        /// With disposing false it does nothing. Otherwise it unsubscribes from icon changes,
        /// disposes the four native icon objects and then disposes the delegate, in that order.
        /// </summary>
        public virtual void Dispose(bool disposing) {
            if(disposing) {
                Controller.IconPropertyChanged -= OnIconPropertyChanged;
                OnIconsClearing();
                Delegate.Dispose();
            }
        }

        /// <summary>
        /// Routes a single changed property name to the matching native setter and falls back to
        /// the base handler for unknown names. Nothing is applied once the platform view is
        /// disposed.
        /// </summary>
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;

            switch(property) {
                case nameof(VirtualView.IsEnabled):
                    PlatformView.Enabled = VirtualView.IsEnabled;
                    break;
                // After the error state changes, the element is told that its platform size
                // changed so that layout measures the control again.
                case nameof(VirtualView.HasError):
                    PlatformView.HasError = VirtualView.HasError;
                    MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
                    break;
                case nameof(VirtualView.AllowAnimation):
                    PlatformView.AllowAnimation = VirtualView.AllowAnimation;
                    break;
                case nameof(VirtualView.ReserveBottomTextLine):
                    PlatformView.ReserveBottomTextLine = VirtualView.ReserveBottomTextLine;
                    break;
                case nameof(VirtualView.LabelText):
                    PlatformView.LabelText = VirtualView.LabelText;
                    break;
                case nameof(VirtualView.PlaceholderText):
                    PlatformView.PlaceholderText = VirtualView.PlaceholderText;
                    break;
                case nameof(VirtualView.BottomTextTopIndent):
                    // Many cases read the value from ActualAppearance rather than from the element
                    // property named in the case label, so the native value is the resolved
                    // appearance value.
                    PlatformView.BottomTextTopIndent = (nfloat)ActualAppearance.BottomTextTopIndent;
                    break;
                case nameof(VirtualView.HelpText):
                    PlatformView.HelpText = VirtualView.HelpText;
                    break;
                case nameof(VirtualView.ErrorText):
                    PlatformView.ErrorText = VirtualView.ErrorText;
                    break;
                case nameof(VirtualView.CharacterCasing):
                    PlatformView.CharacterCasing = (DXCharacterCasing)VirtualView.CharacterCasing;
                    break;
                case nameof(VirtualView.BoxMode):
                    // Converts through int, so the native mode is chosen by numeric value. For
                    // example, the element enum member with value 1 becomes DXBorderMode value 1.
                    PlatformView.BorderMode = ((DXBorderMode)(int)VirtualView.BoxMode);
                    // A box-mode change also pushes background, disabled background, disabled
                    // border width and box padding again, together with the new border mode.
                    UpdateBackgroundColor();
                    UpdateDisabledBackgroundColor();
                    UpdateDisabledBorderThickness();
                    UpdateBoxPadding();
                    break;
                case nameof(VirtualView.CornerMode):
                    PlatformView.CornerMode = (DXCornerMode)VirtualView.CornerMode;
                    break;
                case nameof(VirtualView.IsLabelFloating):
                    // The native flag is the inverse of the element flag: IsLabelFloating true
                    // gives LabelAlwaysOnTop false.
                    PlatformView.LabelAlwaysOnTop = !VirtualView.IsLabelFloating;
                    break;
                case nameof(VirtualView.CornerRadius):
                    UpdateCornerRadius();
                    break;
                case nameof(VirtualView.BackgroundColor):
                    UpdateBackgroundColor();
                    break;
                case nameof(VirtualView.TextColor):
                    PlatformView.TextColor = ActualAppearance.TextColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.FocusedLabelColor):
                    PlatformView.FocusedLabelColor = ActualAppearance.FocusedLabelColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.LabelColor):
                    PlatformView.LabelColor = ActualAppearance.LabelColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.PlaceholderColor):
                    PlatformView.PlaceholderColor = ActualAppearance.PlaceholderColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.HelpTextColor):
                    PlatformView.HelpTextColor = ActualAppearance.HelpTextColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.BorderColor):
                    PlatformView.BorderColor = ActualAppearance.BorderColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.FocusedBorderColor):
                    PlatformView.FocusedBorderColor = ActualAppearance.FocusedBorderColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.DisabledTextColor):
                    PlatformView.DisabledTextColor = ActualAppearance.DisabledTextColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.DisabledBackgroundColor):
                    PlatformView.DisabledBackgroundColor = ActualAppearance.DisabledBackgroundColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.DisabledLabelColor):
                    PlatformView.DisabledLabelColor = ActualAppearance.DisabledLabelColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.DisabledHelpTextColor):
                    PlatformView.DisabledHelpTextColor = ActualAppearance.DisabledHelpTextColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.DisabledBorderColor):
                    PlatformView.DisabledBorderColor = ActualAppearance.DisabledBorderColor.ToUIColorDX();
                    break;
                case nameof(VirtualView.BorderThickness):
                    PlatformView.BorderWidth = (nfloat)ActualAppearance.BorderThickness;
                    break;
                case nameof(VirtualView.DisabledBorderThickness):
                    PlatformView.DisabledBorderWidth = (nfloat)ActualAppearance.DisabledBorderThickness;
                    break;
                case nameof(VirtualView.FocusedBorderThickness):
                    PlatformView.FocusedBorderWidth = (nfloat)ActualAppearance.FocusedBorderThickness;
                    break;
                case nameof(VirtualView.TextHorizontalAlignment):
                    PlatformView.TextHorizontalAlignment = ActualAppearance.TextHorizontalAlignment.ToUITextAlignment();
                    break;
                case nameof(VirtualView.TextVerticalAlignment):
                    PlatformView.TextVerticalAlignment = ActualAppearance.TextVerticalAlignment.ToDXVerticalAlignment();
                    break;
                case nameof(VirtualView.IconVerticalAlignment):
                    PlatformView.IconVerticalAlignment = VirtualView.IconVerticalAlignment.ToDXVerticalAlignment();
                    break;
                case nameof(VirtualView.BoxPadding):
                    UpdateBoxPadding();
                    break;
                case nameof(VirtualView.BoxMinHeight):
                    PlatformView.MinBoxHeight = (nfloat)ActualAppearance.BoxMinHeight;
                    break;
                case nameof(VirtualView.BoxMinWidth):
                    PlatformView.MinBoxWidth = (nfloat)VirtualView.BoxMinWidth;
                    break;
                case nameof(VirtualView.BoxHeight):
                    PlatformView.BoxHeight = (nfloat)VirtualView.BoxHeight;
                    break;
                case nameof(VirtualView.IconIndent):
                    PlatformView.IconIndent = (nfloat)ActualAppearance.IconIndent;
                    break;
                case nameof(VirtualView.IconSpacing):
                    PlatformView.IconSpacing = (nfloat)ActualAppearance.IconSpacing;
                    break;
                case nameof(VirtualView.ErrorColor):
                    // The error color is applied to the control and then the error icon colors are
                    // recomputed as well.
                    PlatformView.ErrorColor = ActualAppearance.ErrorColor.ToUIColorDX();
                    UpdateErrorIconColor();
                    break;
                // All four icons take their disabled colors from DisabledIconColor, so either
                // change recolors every icon.
                case nameof(VirtualView.IconColor):
                case nameof(VirtualView.DisabledIconColor):
                    UpdateIconColors();
                    break;
                case nameof(VirtualView.ErrorIconColor):
                    UpdateErrorIconColor();
                    break;
                case nameof(VirtualView.ClearIconColor):
                    UpdateClearIconColor();
                    break;
                case nameof(VirtualView.StartIconColor):
                    UpdateStartIconColor();
                    break;
                case nameof(VirtualView.EndIconColor):
                    UpdateEndIconColor();
                    break;
                case nameof(VirtualView.ClearIcon):
                    UpdateClearIcon();
                    break;
                case nameof(VirtualView.ErrorIcon):
                    UpdateErrorIcon();
                    break;
                case nameof(VirtualView.StartIcon):
                    UpdateStartIcon();
                    break;
                case nameof(VirtualView.EndIcon):
                    UpdateEndIcon();
                    break;
                case nameof(VirtualView.ClearIconVisibility):
                    PlatformView.ClearIconVisibility = ConvertIconVisibility(ActualAppearance.ClearIconVisibility);
                    break;
                case nameof(VirtualView.IsErrorIconVisible):
                    PlatformView.ShowErrorIcon = VirtualView.IsErrorIconVisible;
                    break;
                case nameof(VirtualView.IsStartIconVisible):
                    PlatformView.ShowLeadingIcon = VirtualView.IsStartIconVisible;
                    break;
                case nameof(VirtualView.IsEndIconVisible):
                    PlatformView.ShowTrailingIcon = VirtualView.IsEndIconVisible;
                    break;
                // The text font and the label font share family and attributes, so any of these
                // four properties rebuilds both fonts. That includes LabelFontSize, which also
                // rebuilds the text font.
                case nameof(VirtualView.TextFontFamily):
                case nameof(VirtualView.TextFontSize):
                case nameof(VirtualView.LabelFontSize):
                case nameof(VirtualView.TextFontAttributes):
                    UpdateTextFont();
                    UpdateLabelFont();
                    break;
                case nameof(VirtualView.BottomTextFontSize):
                case nameof(VirtualView.BottomTextFontAttributes):
                case nameof(VirtualView.BottomTextFontFamily):
                    UpdateBottomFont();
                    break;
                // Scaling is part of every font, so all three fonts are recreated.
                case nameof(VirtualView.FontAutoScalingEnabled):
                    UpdateAllFonts();
                    break;
                case nameof(VirtualView.ReturnType):
                    PlatformView.ReturnKeyType = VirtualView.ReturnType.ToUIReturnKeyType();
                    break;
                case nameof(VirtualView.IsReadOnly):
                    PlatformView.IsReadOnly = VirtualView.IsReadOnly;
                    break;
                case nameof(VirtualView.CursorColor):
                    PlatformView.CursorColor = ActualAppearance.CursorColor.ToUIColorDX();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }

        /// <summary>
        /// Reloads the image of the icon named by the event. Icon types outside the four handled
        /// ones are ignored.
        /// </summary>
        internal virtual void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            switch(e.IconType) {
                case IconType.Start:
                    UpdateStartIcon();
                    break;
                case IconType.End:
                    UpdateEndIcon();
                    break;
                case IconType.Clear:
                    UpdateClearIcon();
                    break;
                case IconType.Error:
                    UpdateErrorIcon();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Performs the full push used on connect. Unlike UpdateValue, it applies box padding and
        /// the three fonts only when the element sets them locally, so the native defaults remain
        /// otherwise. Icons and icon colors are not set here; InitDefaultIcons applies them when
        /// the native control asks for it.
        /// </summary>
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed()) return;

            base.UpdateAll();

            PlatformView.Enabled = VirtualView.IsEnabled;
            PlatformView.HasError = VirtualView.HasError;
            PlatformView.AllowAnimation = VirtualView.AllowAnimation;
            PlatformView.ReserveBottomTextLine = VirtualView.ReserveBottomTextLine;
            PlatformView.LabelText = VirtualView.LabelText;
            PlatformView.PlaceholderText = VirtualView.PlaceholderText;
            PlatformView.BottomTextTopIndent = (nfloat)ActualAppearance.BottomTextTopIndent;
            PlatformView.HelpText = VirtualView.HelpText;
            PlatformView.ErrorText = VirtualView.ErrorText;
            PlatformView.CharacterCasing = (DXCharacterCasing)VirtualView.CharacterCasing;
            PlatformView.BorderMode = ((DXBorderMode)(int)VirtualView.BoxMode);
            PlatformView.CornerMode = (DXCornerMode)VirtualView.CornerMode;
            UpdateCornerRadius();
            UpdateBackgroundColor();
            PlatformView.TextColor = ActualAppearance.TextColor.ToUIColorDX();
            PlatformView.FocusedLabelColor = ActualAppearance.FocusedLabelColor.ToUIColorDX();
            PlatformView.LabelColor = ActualAppearance.LabelColor.ToUIColorDX();
            PlatformView.PlaceholderColor = ActualAppearance.PlaceholderColor.ToUIColorDX();
            PlatformView.HelpTextColor = ActualAppearance.HelpTextColor.ToUIColorDX();
            PlatformView.ErrorColor = ActualAppearance.ErrorColor.ToUIColorDX();
            PlatformView.BorderColor = ActualAppearance.BorderColor.ToUIColorDX();
            PlatformView.FocusedBorderColor = ActualAppearance.FocusedBorderColor.ToUIColorDX();
            PlatformView.DisabledTextColor = ActualAppearance.DisabledTextColor.ToUIColorDX();
            PlatformView.CursorColor = ActualAppearance.CursorColor.ToUIColorDX();
            UpdateDisabledBackgroundColor();
            PlatformView.DisabledLabelColor = ActualAppearance.DisabledLabelColor.ToUIColorDX();
            PlatformView.DisabledHelpTextColor = ActualAppearance.DisabledHelpTextColor.ToUIColorDX();
            PlatformView.DisabledBorderColor = ActualAppearance.DisabledBorderColor.ToUIColorDX();
            PlatformView.LabelAlwaysOnTop = !VirtualView.IsLabelFloating;
            PlatformView.BorderWidth = (nfloat)ActualAppearance.BorderThickness;
            UpdateDisabledBorderThickness();
            PlatformView.FocusedBorderWidth = (nfloat)ActualAppearance.FocusedBorderThickness;
            PlatformView.TextHorizontalAlignment = ActualAppearance.TextHorizontalAlignment.ToUITextAlignment();
            PlatformView.TextVerticalAlignment = ActualAppearance.TextVerticalAlignment.ToDXVerticalAlignment();
            PlatformView.IconVerticalAlignment = VirtualView.IconVerticalAlignment.ToDXVerticalAlignment();
            // Padding is pushed only when BoxPaddingProperty is set on the element, so an unset
            // padding keeps the native value.
            if(VirtualView.IsSet(EditBase.BoxPaddingProperty))
                UpdateBoxPadding();
            PlatformView.MinBoxHeight = (nfloat)ActualAppearance.BoxMinHeight;
            PlatformView.MinBoxWidth = (nfloat)VirtualView.BoxMinWidth;
            PlatformView.BoxHeight = (nfloat)VirtualView.BoxHeight;
            PlatformView.IconIndent = (nfloat)ActualAppearance.IconIndent;
            PlatformView.IconSpacing = (nfloat)ActualAppearance.IconSpacing;
            PlatformView.ReturnKeyType = VirtualView.ReturnType.ToUIReturnKeyType();
            PlatformView.IsReadOnly = VirtualView.IsReadOnly;
            // Each font is rebuilt only when one of its input properties is set on the element.
            // The checks are listed in the three helpers below.
            if(ElementHasCustomFontProperties())
                UpdateTextFont();
            if(ElementHasCustomBottomFontProperties())
                UpdateBottomFont();
            if(ElementHasCustomLabelFontProperties())
                UpdateLabelFont();
        }

        /// <summary>
        /// Matches the text-font check except that LabelFontSize takes the place of TextFontSize,
        /// because the label font reuses the text family and attributes.
        /// </summary>
        bool ElementHasCustomLabelFontProperties() {
            return VirtualView.IsSet(EditBase.LabelFontSizeProperty)
                 || VirtualView.IsSet(EditBase.TextFontAttributesProperty)
                 || VirtualView.IsSet(EditBase.FontAutoScalingEnabledProperty)
                 || VirtualView.IsSet(EditBase.TextFontFamilyProperty);
        }
        /// <summary>
        /// Uses the bottom-text family, size and attributes, plus the shared auto-scaling flag.
        /// </summary>
        bool ElementHasCustomBottomFontProperties() {
            return VirtualView.IsSet(EditBase.BottomTextFontSizeProperty)
                 || VirtualView.IsSet(EditBase.BottomTextFontAttributesProperty)
                 || VirtualView.IsSet(EditBase.FontAutoScalingEnabledProperty)
                 || VirtualView.IsSet(EditBase.BottomTextFontFamilyProperty);
        }
        /// <summary>
        /// Returns true if any input of UpdateTextFont is set locally, including
        /// FontAutoScalingEnabled.
        /// </summary>
        bool ElementHasCustomFontProperties() {
            return VirtualView.IsSet(EditBase.TextFontSizeProperty)
                 || VirtualView.IsSet(EditBase.TextFontAttributesProperty)
                 || VirtualView.IsSet(EditBase.FontAutoScalingEnabledProperty)
                 || VirtualView.IsSet(EditBase.TextFontFamilyProperty);
        }

        /// <summary>
        /// Recolors the error, clear, start and end icons. Each helper skips an icon that does not
        /// exist on the native control.
        /// </summary>
        protected virtual void UpdateIconColors() {
            if(IsPlatformViewDisposed()) return;

            UpdateErrorIconColor();
            UpdateClearIconColor();
            UpdateStartIconColor();
            UpdateEndIconColor();
        }

        /// <summary>
        /// Supplies a single default leading icon whose click callback raises the element's
        /// start-icon click.
        /// </summary>
        protected virtual NSArray<DXIconSettings> RequestDefaultLeadingIcons() {
            return NSArray<DXIconSettings>.FromNSObjects(new[] { new DefaultIconSettings(Controller.SendStartIconClicked) });
        }
        /// <summary>
        /// Runs when the native control asks for it. For each icon the element defines, ImageIndex
        /// is set to -1 before the asynchronous load starts, and the load later sets it to 0 with
        /// the loaded image. The four visibility flags are applied whether or not an icon is
        /// defined.
        /// </summary>
        internal virtual void InitDefaultIcons() {
            if(IsPlatformViewDisposed()) return;

            UpdateIconColors();
            if(VirtualView.ErrorIcon is not null) {
                PlatformView.ErrorIcon.ImageIndex = -1;
                UpdateErrorIcon();
            }
            if(VirtualView.ClearIcon is not null) {
                PlatformView.ClearIcon.ImageIndex = -1;
                UpdateClearIcon();
            }
            if(VirtualView.StartIcon is not null) {
                PlatformView.LeadingIcon.ImageIndex = -1;
                UpdateStartIcon();
            }
            if(VirtualView.EndIcon is not null) {
                PlatformView.TrailingIcon.ImageIndex = -1;
                UpdateEndIcon();
            }

            PlatformView.ClearIconVisibility = ConvertIconVisibility(ActualAppearance.ClearIconVisibility);
            PlatformView.ShowErrorIcon = VirtualView.IsErrorIconVisible;
            PlatformView.ShowLeadingIcon = VirtualView.IsStartIconVisible;
            PlatformView.ShowTrailingIcon = VirtualView.IsEndIconVisible;
        }

        /// <summary>
        /// Disposes whichever of the four native icon objects exist. It is reached from Dispose and
        /// from the native control, and it does nothing once the platform view is disposed.
        /// </summary>
        internal virtual void OnIconsClearing() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.ErrorIcon?.Dispose();
            PlatformView.ClearIcon?.Dispose();
            PlatformView.LeadingIcon?.Dispose();
            PlatformView.TrailingIcon?.Dispose();
        }

        /// <summary>
        /// Empty hook for subclasses; it is reached only while PlatformView is non-null.
        /// </summary>
        internal virtual void OnSelectionChanged(NSRange newRange, NSRange oldRange) { }
        /// <summary>
        /// Sets the element's read-only IsFocused to true through its property key, as a
        /// renderer-set value. When HideSoftInputOnTapFeatureSupported is true, it also updates the
        /// focus tracking that manages hiding the keyboard on tap.
        /// </summary>
        internal virtual void OnBeginEditing() {
            MauiReflection.IElementController.SetValueFromRenderer((Microsoft.Maui.Controls.IElementController)Controller, Microsoft.Maui.Controls.VisualElement.IsFocusedPropertyKey, true);
            if(HideSoftInputOnTapFeatureSupported) {
                MauiReflection.HideSoftInputOnTappedChangedManager.UpdateFocusForView(Services, VirtualView);
            }
        }
        /// <summary>
        /// Mirrors OnBeginEditing: IsFocused becomes false and the same focus tracking is updated.
        /// </summary>
        internal virtual void OnEndEditing() {
            MauiReflection.IElementController.SetValueFromRenderer((Microsoft.Maui.Controls.IElementController)Controller, Microsoft.Maui.Controls.VisualElement.IsFocusedPropertyKey, false);
            if(HideSoftInputOnTapFeatureSupported) {
                MauiReflection.HideSoftInputOnTappedChangedManager.UpdateFocusForView(Services, VirtualView);
            }
        }

        /// <summary>
        /// Copies the native control's display text into the element's read-only DisplayText
        /// through its property key. ConnectHandler calls it after UpdateAll.
        /// </summary>
        internal void SetDisplayTextFromNative() {
            if(IsPlatformViewDisposed()) return;
            MauiReflection.IElementController.SetValueFromRenderer((Microsoft.Maui.Controls.IElementController)Controller, EditBase.DisplayTextPropertyKey, PlatformView.DisplayText.Value);
        }

        /// <summary>
        /// The boolean from the element's tap event is passed back to the native control as the
        /// result.
        /// </summary>
        internal virtual bool OnTap() { return VirtualView.RaiseTap(); }

        internal virtual bool OnDoubleTap() { return VirtualView.RaiseDoubleTap(); }

        internal virtual bool OnLongPress() { return VirtualView.RaiseLongPress(); }

        /// <summary>
        /// Empty hooks for subclasses; the base handler takes no action for these callbacks.
        /// </summary>
        internal virtual void OnSetNeedsLayout() { }

        internal virtual void OnDeleteBackwards() { }

        /// <summary>
        /// Publishes where the border box sits inside the native frame as the element's read-only
        /// BoxMargin. Right and bottom are the full leftover width and height. For example, a
        /// 200x60 frame with a border box at (8,4) sized 184x40 gives a margin of 8, 4, 16, 20.
        /// </summary>
        internal void OnLayoutSubviews() {
            if(IsPlatformViewDisposed()) return;
            MauiReflection.IElementController.SetValueFromRenderer((Microsoft.Maui.Controls.IElementController)Controller, EditBase.BoxMarginPropertyKey,
                new Thickness(PlatformView.BorderFrame.Left,
                              PlatformView.BorderFrame.Top,
                              PlatformView.Frame.Width - PlatformView.BorderFrame.Width,
                              PlatformView.Frame.Height - PlatformView.BorderFrame.Height));
        }
        
        /// <summary>
        /// With ReturnType.Done the keyboard is dismissed and false is returned, so the native
        /// field does not apply its own return handling. Every other return type returns true.
        /// Completed is raised on both paths while a virtual view is connected, even when the
        /// view is disposed.
        /// </summary>
        internal bool OnShouldReturn() {
            bool shouldReturn;
            // A handler with no element attached takes the true branch.
            if(VirtualView is not null && VirtualView.ReturnType == ReturnType.Done) {
                if(!IsPlatformViewDisposed())
                    PlatformView.ResignFirstResponder();
                shouldReturn = false;
            } else {
                shouldReturn = true;
            }
            // Controller is read through VirtualView, so it is null while the handler is detached
            // and Completed is skipped then.
            Controller?.SendCompleted();
            return shouldReturn;
        }

        /// <summary>
        /// Maps Auto to Auto, Visible to Always and Invisible to Never. Any other value, such as an
        /// integer cast to the enum, throws InvalidEnumArgumentException.
        /// </summary>
        protected DXIconMode ConvertIconVisibility(IconVisibility visibility) {
            switch(visibility) {
                case IconVisibility.Auto:
                    return DXIconMode.Auto;
                case IconVisibility.Visible:
                    return DXIconMode.Always;
                case IconVisibility.Invisible:
                    return DXIconMode.Never;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Rebuilds all three fonts unconditionally, unlike UpdateAll, which checks whether the
        /// font properties are set locally.
        /// </summary>
        internal virtual void UpdateAllFonts() {
            UpdateTextFont();
            UpdateLabelFont();
            UpdateBottomFont();
        }

        /// <summary>
        /// The caller does not await this method; it returns at the first await. The callback
        /// checks again for disposal because the view can be disposed while the image loads. It
        /// then puts the image in slot 0 and selects that slot.
        /// </summary>
        async void UpdateErrorIcon() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView?.ErrorIcon is null) return;
            await ImageConverter.SetPlatformImageAsync(this, VirtualView.GetErrorIcon(), (img) => {
                if(PlatformView is null || IsPlatformViewDisposed()) return;
                PlatformView.ErrorIcon.ReplaceImage(0, img);
                PlatformView.ErrorIcon.ImageIndex = 0;
            });
        }

        /// <summary>
        /// Same pattern as UpdateErrorIcon, applied to the clear icon and using the element's clear
        /// icon source.
        /// </summary>
        async void UpdateClearIcon() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView?.ClearIcon is null) return;
            await ImageConverter.SetPlatformImageAsync(this, VirtualView.GetClearIcon(), (img) => {
                if(IsPlatformViewDisposed()) return;
                PlatformView.ClearIcon.ReplaceImage(0, img);
                PlatformView.ClearIcon.ImageIndex = 0;
            });
        }

        /// <summary>
        /// Same pattern, applied to the native leading icon and using the element's start icon.
        /// </summary>
        async void UpdateStartIcon() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView?.LeadingIcon is null) return;
            await ImageConverter.SetPlatformImageAsync(this, VirtualView.GetStartIcon(), (img) => {
                if(PlatformView is null || IsPlatformViewDisposed()) return;
                PlatformView.LeadingIcon.ReplaceImage(0, img);
                PlatformView.LeadingIcon.ImageIndex = 0;
            });
        }

        /// <summary>
        /// Same pattern, applied to the native trailing icon and using the element's end icon.
        /// </summary>
        async void UpdateEndIcon() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView?.TrailingIcon is null) return;
            await ImageConverter.SetPlatformImageAsync(this, VirtualView.GetEndIcon(), (img) => {
                if(PlatformView is null || IsPlatformViewDisposed()) return;
                PlatformView.TrailingIcon.ReplaceImage(0, img);
                PlatformView.TrailingIcon.ImageIndex = 0;
            });
        }

        /// <summary>
        /// The normal color is the icon's own appearance color. The disabled and selected-disabled
        /// colors both come from the shared DisabledIconColor, and the same rule holds in the three
        /// methods below.
        /// </summary>
        void UpdateErrorIconColor() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView.ErrorIcon is null) return;
            PlatformView.ErrorIcon.IconColor = ActualAppearance.ErrorIconColor.ToIconUIColorDX();
            PlatformView.ErrorIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
            PlatformView.ErrorIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
        }
        void UpdateClearIconColor() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView.ClearIcon is null) return;
            PlatformView.ClearIcon.IconColor = ActualAppearance.ClearIconColor.ToIconUIColorDX();
            PlatformView.ClearIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
            PlatformView.ClearIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
        }
        void UpdateStartIconColor() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView.LeadingIcon is null) return;
            PlatformView.LeadingIcon.IconColor = ActualAppearance.StartIconColor.ToIconUIColorDX();
            PlatformView.LeadingIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
            PlatformView.LeadingIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
        }
        void UpdateEndIconColor() {
            if(IsPlatformViewDisposed()) return;
            if(PlatformView.TrailingIcon is null) return;
            PlatformView.TrailingIcon.IconColor = ActualAppearance.EndIconColor.ToIconUIColorDX();
            PlatformView.TrailingIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
            PlatformView.TrailingIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
        }

        /// <summary>
        /// Copies each corner of the resolved CornerRadius into its own native property.
        /// </summary>
        void UpdateCornerRadius() {
            if(IsPlatformViewDisposed()) return;
            CornerRadius cornerRadius = ActualAppearance.CornerRadius;
            PlatformView.TopLeftCornerRadius = (nfloat)cornerRadius.TopLeft;
            PlatformView.TopRightCornerRadius = (nfloat)cornerRadius.TopRight;
            PlatformView.BottomLeftCornerRadius = (nfloat)cornerRadius.BottomLeft;
            PlatformView.BottomRightCornerRadius = (nfloat)cornerRadius.BottomRight;
        }
        void UpdateBackgroundColor() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.BackgroundColor = ActualAppearance.BackgroundColor.ToUIColorDX();
        }
        void UpdateDisabledBackgroundColor() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.DisabledBackgroundColor = ActualAppearance.DisabledBackgroundColor.ToUIColorDX();
        }
        void UpdateDisabledBorderThickness() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.DisabledBorderWidth = (nfloat)ActualAppearance.DisabledBorderThickness;
        }
        /// <summary>
        /// UIEdgeInsets takes top, left, bottom, right, while Thickness is ordered left, top,
        /// right, bottom. For example, Thickness(10,4,12,6) becomes UIEdgeInsets(4,10,6,12).
        /// </summary>
        void UpdateBoxPadding() {
            if(IsPlatformViewDisposed()) return;
            Thickness boxPadding = ActualAppearance.BoxPadding;
            PlatformView.BoxPadding = new UIEdgeInsets((nfloat)boxPadding.Top, (nfloat)boxPadding.Left, (nfloat)boxPadding.Bottom, (nfloat)boxPadding.Right);
        }
        /// <summary>
        /// Family, attributes and scaling come from the element; only the size comes from
        /// ActualAppearance.
        /// </summary>
        void UpdateTextFont() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.TextFont = CreateFont(VirtualView.TextFontFamily, ActualAppearance.TextFontSize, VirtualView.TextFontAttributes, VirtualView.FontAutoScalingEnabled);
        }

        /// <summary>
        /// Built from the bottom-text family, size and attributes and assigned to HelpTextFont.
        /// </summary>
        void UpdateBottomFont() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.HelpTextFont = CreateFont(VirtualView.BottomTextFontFamily, ActualAppearance.BottomTextFontSize, VirtualView.BottomTextFontAttributes, VirtualView.FontAutoScalingEnabled);
        }

        /// <summary>
        /// Reuses the text family and attributes, with LabelFontSize as the size.
        /// </summary>
        void UpdateLabelFont() {
            if(IsPlatformViewDisposed()) return;
            PlatformView.LabelFont = CreateFont(VirtualView.TextFontFamily, ActualAppearance.LabelFontSize, VirtualView.TextFontAttributes, VirtualView.FontAutoScalingEnabled);
        }

        /// <summary>
        /// Builds a Font at the given size, with scaling on or off, applies the attributes and
        /// converts it to a UIFont using VirtualView as the element context.
        /// </summary>
        protected UIFont CreateFont(string textFontFamily, double actualTextFontSize, FontAttributes textFontAttributes, bool fontAutoScalingEnabled) {
            return Microsoft.Maui.Font.OfSize(textFontFamily, actualTextFontSize, enableScaling: fontAutoScalingEnabled)
                                      .WithAttributes(textFontAttributes)
                                      .ConvertToUIFont(VirtualView);
        }

        /// <summary>
        /// The native callbacks for text, selection and editing are forwarded only while
        /// PlatformView is non-null.
        /// </summary>
        void ITextEditDelegateImpl.OnTextChanged(string newText, NSString reason) {
            if(PlatformView != null)
                OnTextChanged(newText, reason);
        }

        void ITextEditDelegateImpl.OnSelectionChanged(NSRange newRange, NSRange oldRange) {
            if(PlatformView != null)
                OnSelectionChanged(newRange, oldRange);
        }

        void ITextEditDelegateImpl.OnBeginEditing() {
            if(PlatformView != null)
                OnBeginEditing();
        }

        void ITextEditDelegateImpl.OnEndEditing() {
            if(PlatformView != null)
                OnEndEditing();
        }

        /// <summary>
        /// The remaining members forward each native request to the matching handler method; they
        /// add no checks of their own.
        /// </summary>
        NSArray<DXIconSettings> ITextEditDelegateImpl.RequestDefaultLeadingIcons() {
            return RequestDefaultLeadingIcons();
        }

        NSArray<DXIconSettings> ITextEditDelegateImpl.RequestDefaultTrailingIcons() {
            // Stores the subclass result in TrailingIcons and returns the same array to the native
            // control.
            return TrailingIcons = RequestDefaultTrailingIcons();
        }

        void ITextEditDelegateImpl.OnIconsClearing() {
            OnIconsClearing();
        }

        bool ITextEditDelegateImpl.OnTap() {
            return OnTap();
        }

        void ITextEditDelegateImpl.InitDefaultIcons() {
            InitDefaultIcons();
        }

        bool ITextEditDelegateImpl.OnDoubleTap() {
            return OnDoubleTap();
        }

        bool ITextEditDelegateImpl.OnLongPress() {
            return OnLongPress();
        }

        void ITextEditDelegateImpl.OnSetNeedsLayout() {
            OnSetNeedsLayout();
        }

        void ITextEditDelegateImpl.OnLayoutSubviews() {
            OnLayoutSubviews();
        }

        bool ITextEditDelegateImpl.OnShouldReturn() {
            return OnShouldReturn();
        }

        void ITextEditDelegateImpl.OnDeleteBackwards() {
            OnDeleteBackwards();
        }

        /// <summary>
        /// Both the BackgroundColor and the Background property names map to MapBackgroundColor, so
        /// a change to either pushes ActualAppearance.BackgroundColor.
        /// </summary>
        static readonly PropertyMapper<TVirtualView, EditBaseHandler<TVirtualView, TNativeView>> EditBaseMapper =
            new PropertyMapper<TVirtualView, EditBaseHandler<TVirtualView, TNativeView>>(DXViewMapper) {
                [nameof(VisualElement.BackgroundColor)] = MapBackgroundColor,
                [nameof(IView.Background)] = MapBackgroundColor
            };
        /// <summary>
        /// Skips the assignment once the native view reports that it is disposed.
        /// </summary>
        static void MapBackgroundColor(EditBaseHandler<TVirtualView, TNativeView> handler, TVirtualView view) {
            if(!handler.PlatformView.IsDisposed())
                handler.PlatformView.BackgroundColor = view.ActualAppearance.BackgroundColor.ToUIColorDX();
        }
        /// <summary>
        /// Virtual, so a subclass can supply a different appearance object; every appearance-based
        /// setter in this class reads through it.
        /// </summary>
        protected virtual EditBaseActualAppearance ActualAppearance { get { return VirtualView.ActualAppearance; } }
        /// <summary>
        /// True here, so the editing hooks update keyboard hiding on tap. A subclass can return
        /// false to skip that step.
        /// </summary>
        protected virtual bool HideSoftInputOnTapFeatureSupported { get { return true; } }
    }
}
