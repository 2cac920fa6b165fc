/*
 * Connects a combo-box editor element to its native iOS combo box control. Property changes arrive
 * by name in UpdateValue and are pushed to the control, and the control reports text edits back
 * through OnTextChanged and UpdateDisplayText. Filtering, the drop-down icon and its colors are
 * layered on the shared items-editor handler, while derived handlers supply how filter text and
 * selection changes reach the control. ConnectHandler subscribes to the element's SelectionChanged
 * and DisconnectHandler removes that subscription, so the two must stay paired. Most entry points
 * return early once the platform view is disposed.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using UIKit;
using Foundation;
using Microsoft.Maui.Controls;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.Internal;
using static DevExpress.Maui.Core.Internal.MauiReflection;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Editors.iOS.Internal;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class ComboBoxEditBaseHandler<TVirtualView, TNativeView> : ItemsEditBaseHandler<TVirtualView, TNativeView>
        where TVirtualView : ComboBoxEditBase
        where TNativeView : DXComboBoxEdit {
        protected override ComboBoxEditBaseActualAppearance ActualAppearance => Element.ActualAppearance;
        protected override bool HideSoftInputOnTapFeatureSupported => false;
        protected override void ConnectHandler(TNativeView nativeView) {
            base.ConnectHandler(nativeView);
            Element.SelectionChanged += OnSelectionChanged;
        }
        protected override void DisconnectHandler(TNativeView nativeView) {
            base.DisconnectHandler(nativeView);
            Element.SelectionChanged -= OnSelectionChanged;
        }
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                case "FilterText": UpdateFilterText(); break;
                case "IsDropDownIconVisible":
                    Control.ShowDropDownIcon = Element.IsDropDownIconVisible;
                    break;
                case "DropDownIcon": UpdateDropDownIcon(); break;
                case "DropDownIconColor": UpdateDropDownIconColor(); break;
                case "IsFilterEnabled": UpdateFilterEnabled(); break;
                default: base.UpdateValue(property); break;
            }
        }
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            UpdateFilterEnabled();
            // FilterText is copied into the native text only when filtering is active and the
            // property was explicitly set, so a default value that was never set does not replace
            // the native text.
            if(Element.ActualIsFilterEnabled && Element.IsSet(ComboBoxEditBase.FilterTextProperty))
                Control.Text = Element.FilterText;
        }
        protected void UpdateFilterEnabled() {
            if(IsPlatformViewDisposed())
                return;
            Control.AllowFilter = Element.ActualIsFilterEnabled;
            // HasExternContainer is true whenever ActualContentDisplayMode has a value and false
            // when it is null.
            Control.HasExternContainer = Element.ActualContentDisplayMode.HasValue;
        }
        internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            if(e.IconType == IconType.DropDown) {
                UpdateDropDownIcon();
            }
            else base.OnIconPropertyChanged(sender, e);
        }
        /// <summary>
        /// Trailing icons come in this order: clear, drop-down, the generic end icon and the error
        /// icon. The clear, end and error icons route taps to the controller, while the drop-down
        /// icon gets no callback here.
        /// </summary>
        protected override NSArray<DXIconSettings> RequestDefaultTrailingIcons() {
            return NSArray<DXIconSettings>.FromNSObjects(
                new ClearIconSettings(Controller.SendClearIconClicked),
                new DropDownIconSettings(),
                new DefaultIconSettings(Controller.SendEndIconClicked),
                new ErrorIconSettings(Controller.SendErrorIconClicked)
            );
        }
        internal override void InitDefaultIcons() {
            if(IsPlatformViewDisposed())
                return;
            base.InitDefaultIcons();
            if(Element.GetDropDownIcon() != null) {
                // With a custom drop-down icon, an index of 0 is reset to -1 before the async
                // UpdateDropDownIcon runs. Once the image has loaded, that method sets the index
                // to 1 or 0 from IsDropDownOpen.
                if(Control.DropDownIcon.ImageIndex == 0) {
                    Control.DropDownIcon.ImageIndex = -1;
                }
                UpdateDropDownIcon();
            }
            Control.ShowDropDownIcon = Element.IsDropDownIconVisible;
        }
        protected override void UpdateIconColors() {
            base.UpdateIconColors();
            UpdateDropDownIconColor();
        }
        internal override void OnIconsClearing() {
            if(IsPlatformViewDisposed())
                return;
            // The drop-down icon is disposed before the base clears the remaining icons; the
            // null-conditional covers a control that has no drop-down icon.
            Control.DropDownIcon?.Dispose();
            base.OnIconsClearing();
        }
        internal override void OnTextChanged(string newText, NSString reason) {
            // Only text typed by the user becomes FilterText. Text changed for any other reason
            // still updates DisplayText but leaves the filter unchanged.
            if(reason == DXTextChangedReason.UserInput) {
                Controller.SetValueFromRenderer(ComboBoxEditBase.FilterTextProperty, newText);
            }
            Controller.SetValueFromRenderer(EditBase.DisplayTextPropertyKey, newText);
        }
        protected override void UpdateDisplayText() {
            if(IsPlatformViewDisposed())
                return;
            Control.UpdateDisplayText();
            // DisplayText is written back only while the native control has a delegate attached.
            if(Control.Delegate != null) {
                Controller.SetValueFromRenderer(EditBase.DisplayTextPropertyKey, Control.Text);
            }
        }

        /// <summary>
        /// Derived handlers decide how FilterText reaches the control and how a selection change is
        /// reflected natively; OnSelectionChanged is the handler subscribed in ConnectHandler.
        /// </summary>
        protected abstract void UpdateFilterText();
        protected abstract void OnSelectionChanged(object sender, EventArgs e);

        void UpdateDropDownIconColor() {
            if(IsPlatformViewDisposed())
                return;
            if(Control.DropDownIcon == null) return;
            // The drop-down icon has its own normal color, while both disabled states share
            // DisabledIconColor.
            Control.DropDownIcon.IconColor = ActualAppearance.DropDownIconColor.ToIconUIColorDX();
            Control.DropDownIcon.DisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
            Control.DropDownIcon.SelectedDisabledIconColor = ActualAppearance.DisabledIconColor.ToIconUIColorDX();
        }
        /// <summary>
        /// As an async void method, callers cannot await it, so the image may be applied after
        /// later updates have run. The callback therefore checks for disposal again before touching
        /// the control.
        /// </summary>
        async void UpdateDropDownIcon() {
            if(IsPlatformViewDisposed())
                return;
            if(Control?.DropDownIcon == null) return;
            await ImageConverter.SetPlatformImageAsync(this, Element.GetDropDownIcon(), img => {
                if(IsPlatformViewDisposed())
                    return;
                // One image serves as both the closed and the open drop-down image; index 1 is
                // chosen while the list is open and 0 otherwise.
                Control.DropDownImage = img;
                Control.CloseDropDownImage = img;
                Control.DropDownIcon.ImageIndex = Control.IsDropDownOpen ? 1 : 0;
            });
        }
    }
}
