/*
 * Implements the concrete iOS handler for ComboBoxEdit on top of the combo-box base handler.
 * PickerShowMode decides whether the plain native drop-down or a container controller hosts the
 * items. The selected item is shown either as display text or through a custom editor built from a
 * data template, with the selected item as that editor's binding context. FilterText is written
 * straight into the native text, element selection changes are forwarded through
 * DidSelectDropDownItem, and clearing resets both the selection and the filter text.
 */
using System;
using Microsoft.Maui;
using DevExpress.Maui.Core.Internal;
using DevExpress.iOS.Editors;
using static DevExpress.Maui.Core.Internal.MauiReflection;

namespace DevExpress.Maui.Editors.Internal {

    public class ComboBoxEditHandler : ComboBoxEditBaseHandler<ComboBoxEdit, DXComboBoxEdit> {

        protected override ComboBoxEditActualAppearance ActualAppearance => Element.ActualAppearance;
        protected override DXComboBoxEdit CreateNativeView() {
            return new DXComboBoxEdit();
        }

        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                case nameof(ComboBoxEdit.PickerShowMode):
                    // The container controller is replaced first and the filter settings are
                    // refreshed afterwards.
                    UpdateContentDisplayMode();
                    UpdateFilterEnabled();
                break;
                case nameof(ComboBoxEdit.SelectedItem):
                    UpdateDisplayText();
                    UpdateCustomEditorBindingContext();
                    // The internal editor is rebuilt only when its template depends on the data;
                    // otherwise rebinding it to the new selected item is enough.
                    if(Element.IsCustomEditorTemplateDependentOnData())
                        UpdateCustomInternalEditor();
                    break;
                case nameof(ComboBoxEdit.DisplayItemTemplate):
                    UpdateCustomInternalEditor();
                    break;
                default: base.UpdateValue(property); break;
            }
        }

        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            // UpdateFilterEnabled runs again here even though the base UpdateAll already called
            // it, so the filter flags are set after the container controller is in place.
            UpdateCustomInternalEditor();
            UpdateContentDisplayMode();
            UpdateFilterEnabled();
        }
        protected override void UpdateFilterText() {
            if(IsPlatformViewDisposed())
                return;
            Control.Text = Element.FilterText;
        }

        /// <summary>
        /// The editor counts as empty only when there is no selected item and the filter text is
        /// null or empty; for example, a null SelectedItem with FilterText "ab" is not empty.
        /// </summary>
        protected override bool IsValueEmpty => Element.SelectedItem == null && string.IsNullOrEmpty(Element.FilterText);

        /// <summary>
        /// Clearing sets SelectedItem to null and FilterText to an empty string, both through
        /// SetValueFromRenderer.
        /// </summary>
        protected override void OnClearValue() {
            Element.SetValueFromRenderer(ComboBoxEdit.SelectedItemProperty, null);
            Element.SetValueFromRenderer(ComboBoxEditBase.FilterTextProperty, "");
        }
        protected override void OnSelectionChanged(object sender, EventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            Control.DidSelectDropDownItem();
        }
        void UpdateContentDisplayMode() {
            if(IsPlatformViewDisposed())
                return;
            // DropDown mode uses no container controller, and any other mode wraps the element in
            // a ComboBoxContentContainerController. The drop-down view is then set again from
            // GetContentView.
            Control.ContentContainerController = Element.PickerShowMode == DropDownShowMode.DropDown ? null : new ComboBoxContentContainerController(Element);
            Control.SetDropdownView(GetContentView());
        }
        object GetBindingContextForCustomEditor() {
            return Element.SelectedItem;
        }
        void UpdateCustomInternalEditor() {
            if(IsPlatformViewDisposed())
                return;
            // With a template, a templated view provider builds a native view bound to the
            // selected item, and the matching MAUI view is kept so its binding context can be
            // changed later. Without a template, both references are cleared.
            Microsoft.Maui.Controls.DataTemplate customInternalEditorTemplate = Element.GetActualCustomInternalEditorTemplate();
            if(customInternalEditorTemplate != null) {
                TemplatedViewProvider viewProvider = new TemplatedViewProvider(Element, customInternalEditorTemplate, true);
                NativeCustomInternalEditor = viewProvider.RequestView(GetBindingContextForCustomEditor());
                viewProvider.EnableView(NativeCustomInternalEditor);
                CustomInternalEditor = viewProvider.GetXamarinViewByNative(NativeCustomInternalEditor);
            } else {
                NativeCustomInternalEditor = null;
                CustomInternalEditor = null;
            }
            // The control is updated, and a platform size change reported, only when the native
            // editor actually changed.
            if(Control.CustomInternalEditor != NativeCustomInternalEditor) {
                Control.CustomInternalEditor = NativeCustomInternalEditor;
                MauiReflection.VisualElement.PlatformSizeChanged(Element);
            }
        }
        void UpdateCustomEditorBindingContext() {
            if(IsPlatformViewDisposed())
                return;
            // With no custom editor there is nothing to rebind; otherwise a layout pass is
            // requested after the binding context changes.
            if(CustomInternalEditor != null) {
                CustomInternalEditor.BindingContext = GetBindingContextForCustomEditor();
                Control.SetNeedsLayout();
            }
        }
    }
}
