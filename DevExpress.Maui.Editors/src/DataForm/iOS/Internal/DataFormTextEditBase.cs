/*
 * Shared base for text editors: any TextEditBase control is paired with a DXTextEditBase native
 * view and exchanges values through TextEditBase.TextProperty.
 */
using Foundation;
using DevExpress.Maui.Editors;
using UIKit;
using Microsoft.Maui.Controls;
using CoreGraphics;
using DevExpress.iOS.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    abstract class DataFormTextEditBase<TXFEditor> : DataFormEditorBase<TXFEditor, DXTextEditBase>
        where TXFEditor : TextEditBase {

        public DataFormTextEditBase(DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) {
        }

        protected override BindableProperty EditorValueProperty {
            get { return TextEditBase.TextProperty; }
        }
    }
}
