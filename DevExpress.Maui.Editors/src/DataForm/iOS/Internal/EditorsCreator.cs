/*
 * Creates an editor wrapper for each data form cell on request from the native data form, and
 * disposes all of them together. Create resolves the DataFormItem at the index path's section and
 * row, maps the native editor kind to a wrapper class and records the result. DisposeEditors
 * disposes every recorded wrapper and empties the list, so later Create calls start a fresh set.
 */
using Foundation;
using System;
using DevExpress.iOS.DataForm;
using DevExpress.Maui.Core.iOS.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using DevExpress.Maui.DataForm.Internal;
using EditorType = DevExpress.iOS.DataForm.EditorType;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    public class EditorsCreator : DXDataFormXamarinEditorCreator {
        readonly WeakReference<DataFormView> weakXfDataForm;
        readonly List<IDXDataFormEditorItem> editors = new List<IDXDataFormEditorItem>();

        public EditorsCreator(DataFormView dataForm) {
            weakXfDataForm = new WeakReference<DataFormView>(dataForm);
        }

        /// <summary>
        /// Returns null when the form has been collected, when the path is null, or when no item
        /// exists at that section and row.
        /// </summary>
        public override IDXDataFormEditorItem Create(EditorType kind, NSIndexPath path) {
            DataFormView dataForm;
            if (weakXfDataForm.TryGetTarget(out dataForm) == false)
                return null;
            if (path == null)
                return null;
            var item = dataForm.GetItem(path.Section, path.Row);
            if (item == null)
                return null;

            IDXDataFormEditorItem editor;
            switch (kind) {
                case EditorType.DXDataFormTextEdit:
                    editor = new DataFormTextEdit(dataForm, item);
                    break;
                case EditorType.DXDataFormEditPassword:
                    editor = new DataFormPasswordEdit(dataForm, item);
                    break;
                case EditorType.DXDataFormMultilineTextEdit:
                    editor = new DataFormMultilineEdit(dataForm, item);
                    break;
                case EditorType.DXDataFormSpinEdit:
                    editor = new DataFormNumericEdit(dataForm, item);
                    break;
                // All three masked kinds share one wrapper with a numeric keyboard, which applies
                // only if the control has no keyboard set.
                case EditorType.DXDataFormTextEditMaskInteger:
                case EditorType.DXDataFormTextEditMaskFloat:
                case EditorType.DXDataFormTextEditMaskPhone:
                    editor = new DataFormMaskedEdit(dataForm, Keyboard.Numeric, item);
                    break;
                case EditorType.DXDataFormSwitch:
                    editor = new DataFormSwitchEditor(dataForm, item);
                    break;
                case EditorType.DXDataFormCheckBox:
                    editor = new DataFormCheckBoxEditor(dataForm, item);
                    break;
                case EditorType.DXDataFormPicker:
                    editor = new DataFormPickerEdit(dataForm, item);
                    break;
                case EditorType.DXDataFormAutoComplete:
                    editor = new DataFormAutoCompleteEdit(dataForm, item);
                    break;
                case EditorType.DXDataFormDateEdit:
                    editor = new DataFormDateEditor(dataForm, item);
                    break;
                case EditorType.DXDataFormTimeEdit:
                    editor = new DataFormTimeEditor(dataForm, item);
                    break;
                // Any kind not listed falls back to hosting the item's custom view.
                default:
                    editor = new DataFormCustomViewEditor(dataForm, item);
                    break;
            }
            // Recorded so that DisposeEditors can dispose this editor later.
            editors.Add(editor);
            return editor;
        }

        public override void DisposeEditors() {
            editors.ForEach(it => it.Dispose());
            editors.Clear();
        }
    }
}
