/*
 * Picker editor over a ComboBoxEdit whose items come from a native picker data provider. The item
 * list is rebuilt when a new provider is set, when the editor becomes active and when it gains
 * focus, but only if the provider reports an updated source. Selecting a value reports the change
 * and then signals a loss of focus, which ends the edit.
 */
using System.Collections.Generic;
using DevExpress.iOS.DataForm;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using UIKit;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.Internal;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormPickerEdit : DataFormEditorBase<ComboBoxEdit, DXComboBoxEdit>, IDXDataFormPickerEdit {
        [UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
        IDXDataFormItemPickerDataProvider pickerDataProvider;
        bool isActive;

        protected override BindableProperty EditorValueProperty { get { return ComboBoxEdit.SelectedValueProperty; } }
        /// <summary>
        /// Backed by its own field so that switching to active refreshes the picker items; setting
        /// the same value again does nothing.
        /// </summary>
        public override bool IsActive {
            get { return isActive; }
            set {
                if (isActive != value) {
                    isActive = value;
                    UpdateActiveState(isActive);
                }
            }
        }
        public override bool ResolveLostFocusInside { get; } = true;

        public DataFormPickerEdit(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem) {
        }

        void UpdateActiveState(bool isActive) {
            if (isActive) {
                ResetPickerSource();
            }
        }

        protected override void HandleValueChangedCore() {
            base.HandleValueChangedCore();
            FocusChanged(NativeView, false);
        }
        public void SetDataProvider(IDXDataFormItemPickerDataProvider dataProvider) {
            if (pickerDataProvider != dataProvider) {
                pickerDataProvider = dataProvider;
                ResetPickerSource();
            }
        }
        void ResetPickerSource() {
            // With no provider the items are cleared. Otherwise the list is replaced only when the
            // provider reports an update, and each native element is unwrapped from its
            // CSObjectWrapper into the new list.
            if (pickerDataProvider == null) {
                XFEditor.ItemsSource = null;
                return;
            }
            if (pickerDataProvider.IsPickerSourceUpdated()) {
                var source = new List<object>();
                var array = pickerDataProvider.GetPickerData();
                if (array != null) {
                    for (nuint i = 0; i < array.Count; i++)
                        source.Add(array.GetItem<CSObjectWrapper>(i).Object);
                }

                XFEditor.ItemsSource = source;
            }
        }
        /// <summary>
        /// Does not call the base, so focus is never reported from here; gaining focus only
        /// refreshes the items.
        /// </summary>
        protected override void OnFocusChanged(bool isFocused) {
            if (isFocused) {
                ResetPickerSource();
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                pickerDataProvider = null;
            }
            base.Dispose(disposing);
        }
    }
}
