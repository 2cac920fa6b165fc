/*
 * Connects a TokenEdit element to the iOS DXTokenEdit view and hosts the element's Chips view as
 * the native control's custom internal editor. UpdateCustomInternalEditor runs on full updates and
 * on Chips changes. It detaches events from the previous chips and inner text editor, wraps the
 * new chips in a DXViewContainer, and rewires focus and measure events. The native control sends
 * first-responder queries back through the IDXTokensInputEditorImpl members, which act on the
 * chips' inner TextEdit. Most handlers return early once the platform view is disposed.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Utils;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using UIKit;

namespace DevExpress.Maui.Editors.Internal {
    using Microsoft.Maui.Controls;
    using Platform = Microsoft.Maui.Controls.Platform;

    public class TokenEditHandler : ComboBoxEditBaseHandler<TokenEdit, DXTokenEdit>, IDXTokensInputEditorImpl {
        TextEdit innerEditor;
        /// <summary>
        /// Each measure handler has its own locker, so the actions dispatched for the element and
        /// for the chips are gated independently.
        /// </summary>
        Locker locker_OnElementMeasureInvalidated = new Locker();
        Locker locker_OnChipsMeasureInvalidated = new Locker();
        /// <summary>
        /// Null until the inner editor exists and has a handler whose platform view is a
        /// DXTextEdit.
        /// </summary>
        DXTextEdit NativeInnerEditor => innerEditor?.Handler?.PlatformView as DXTextEdit;
        protected override TokenEditActualAppearance ActualAppearance => (TokenEditActualAppearance)base.ActualAppearance;
        /// <summary>
        /// The value is empty only when the filter text is empty and there are no selected items. A
        /// null SelectedItems counts as none.
        /// </summary>
        protected override bool IsValueEmpty => string.IsNullOrEmpty(Element.FilterText) && (Element.SelectedItems == null || Element.SelectedItems.Count == 0);
        TokenEditDelegate TokenEditDelegate { get; }
        public TokenEditHandler() {
            this.TokenEditDelegate = new TokenEditDelegate(this);
        }
        public override void UpdateValue(string property) {
            // A Chips change only rebuilds the internal editor and skips the base update.
            if(property == nameof(TokenEdit.Chips)) {
                UpdateCustomInternalEditor();
                return;
            }
            base.UpdateValue(property);
        }
        protected override DXTokenEdit CreateNativeView() {
            return new DXTokenEdit();
        }
        protected override void ConnectHandler(DXTokenEdit nativeView) {
            base.ConnectHandler(nativeView);
            // Paired with the removal in DisconnectHandler, so a disconnected handler stops
            // reacting to the element's measure changes.
            Element.MeasureInvalidated += OnElementMeasureInvalidated;
        }
        protected override void DisconnectHandler(DXTokenEdit nativeView) {
            Element.MeasureInvalidated -= OnElementMeasureInvalidated;
            base.DisconnectHandler(nativeView);
        }
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            // Chips is set up here as well as in UpdateValue, because a full update goes through
            // the base path, which does not cover Chips.
            UpdateCustomInternalEditor();
        }
        protected override void OnClearValue() {
            Element.SelectedItems.Clear();
            // When the collection raises no change notifications of its own, the element's handler
            // is called directly so it still learns that the selection was cleared.
            if(Element.SelectedItems is not IBindingList  && Element.SelectedItems is not System.Collections.Specialized.INotifyCollectionChanged) {
                Element.OnSelectedItemsCollectionChanged(this, null);
            }
            // An input chip group also drops any text typed into its inner editor.
            if(Element.Chips is InputChipGroup chipGroup)
                chipGroup.EditorText = "";
        }
        protected override void OnSelectionChanged(object sender, EventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            // Selecting an item gives up first-responder status unless KeepFocusOnItemSelection is
            // set. ValueDidChange is then called in either case.
            if(!Element.KeepFocusOnItemSelection)
                Control.ResignFirstResponder();
            Control.ValueDidChange();
        }

        protected override void UpdateFilterText() {
            if(IsPlatformViewDisposed())
                return;

            Control.Text = Element.FilterText;
            // Any filter text update opens the drop-down, including an update to empty text.
            Control.IsDropDownOpen = true;
        }
        void OnInnerEditorFocused(object sender, FocusEventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            // Both focus handlers forward e.IsFocused, so the native control receives true on
            // focus and false on unfocus.
            Control.DidInnerEditorFocusChanged(e.IsFocused);
        }
        void OnInnerEditorUnfocused(object sender, FocusEventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            Control.DidInnerEditorFocusChanged(e.IsFocused);
        }
        void OnElementMeasureInvalidated(object sender, EventArgs e) {
            if(IsPlatformViewDisposed() || Element == null)
                return;
            // Control is checked again inside the action because the platform view may have been
            // released by the time the dispatched action runs.
            locker_OnElementMeasureInvalidated.DispatchLockedActionIfNotLocked(Element.Dispatcher, () => {
                Control?.ResizeOpenFrameWithPosition();
            });
        }
        void OnChipsMeasureInvalidated(object sender, EventArgs e) {
            if(IsPlatformViewDisposed() || Element == null)
                return;
            locker_OnChipsMeasureInvalidated.DispatchLockedActionIfNotLocked(Element.Dispatcher, () => {
                // A size change of the chips is reported as a platform size change of the element.
                MauiReflection.VisualElement.PlatformSizeChanged(Element);
            });
        }
        void SubscribeInnerEditorEvents() {
            if(innerEditor != null) {
                innerEditor.Focused += OnInnerEditorFocused;
                innerEditor.Unfocused += OnInnerEditorUnfocused;
            }
        }
        void UnSubscribeInnerEditorEvents() {
            if(innerEditor != null) {
                innerEditor.Focused -= OnInnerEditorFocused;
                innerEditor.Unfocused -= OnInnerEditorUnfocused;
            }
        }
        void SubscribeChipGroupEvents() {
            if(CustomInternalEditor != null) {
                CustomInternalEditor.MeasureInvalidated += OnChipsMeasureInvalidated;
            }
        }
        void UnSubscribeChipGroupEvents() {
            if(CustomInternalEditor != null) {
                CustomInternalEditor.MeasureInvalidated -= OnChipsMeasureInvalidated;
            }
        }
        void UpdateCustomInternalEditor() {
            if(IsPlatformViewDisposed())
                return;

            // Handlers are removed from the old inner editor and chips before the fields are
            // replaced. Otherwise the old objects would keep calling into this handler.
            UnSubscribeInnerEditorEvents();
            UnSubscribeChipGroupEvents();
            // Element.Chips is used without a null check, so it must be set whenever this runs.
            CustomInternalEditor = Element.Chips;
            CustomInternalEditor.Parent = Element;
            NativeCustomInternalEditor = new DXViewContainer(Element.Chips, null);
            Control.CustomInternalEditor = NativeCustomInternalEditor;
            // The same TokenEditDelegate, created in the constructor, is assigned on every
            // rebuild.
            Control.WeakInputEditor = TokenEditDelegate;
            // Chips that are not an InputChipGroup leave innerEditor null. The first-responder
            // members then report false, and GetInputView returns null.
            innerEditor = (Element.Chips as InputChipGroup)?.InnerEditor;
            SubscribeInnerEditorEvents();
            SubscribeChipGroupEvents();
        }

        bool IDXTokensInputEditorImpl.IsFirstResponder() {
            return innerEditor?.IsFocused ?? false;
        }
        bool IDXTokensInputEditorImpl.BecomeFirstResponder() {
            return innerEditor?.Focus() ?? false;
        }
        bool IDXTokensInputEditorImpl.ResignFirstResponder() {
            innerEditor?.Unfocus();
            // Returns whether the inner editor is still focused after the unfocus request, and
            // false when there is no inner editor.
            return innerEditor?.IsFocused ?? false;
        }
        UIView IDXTokensInputEditorImpl.GetInputView() {
            return NativeInnerEditor;
        }
    }
}
