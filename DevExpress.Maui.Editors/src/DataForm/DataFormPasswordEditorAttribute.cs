/*
 * Configures a password editor for a data form property: autofill with a password-specific content
 * type, and a character limit with an overflow mode. Each setter stores the value and calls
 * OnPropertySet, and CreateItem hands this attribute to a new DataFormPasswordItem.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Assigns an editor to a data form property; only members set in the usage are applied.
    /// </summary>
    public sealed class DataFormPasswordEditorAttribute : DataFormTextEditorAttributeBase {
        public DataFormPasswordEditorAttribute() : base(EditorType.Password) { }
        /// <summary>
        /// Takes PasswordAutofillContentType rather than the AutofillContentType used by the masked
        /// and multiline attributes.
        /// </summary>
        PasswordAutofillContentType autofillContentType;
        public PasswordAutofillContentType AutofillContentType {
            get => autofillContentType;
            set { autofillContentType = value; OnPropertySet(); }
        }
        int maxCharacterCount;
        public int MaxCharacterCount {
            get => maxCharacterCount;
            set { maxCharacterCount = value; OnPropertySet(); }
        }
        OverflowMode maxCharacterCountOverflowMode;
        public OverflowMode MaxCharacterCountOverflowMode {
            get => maxCharacterCountOverflowMode;
            set { maxCharacterCountOverflowMode = value; OnPropertySet(); }
        }
        internal override DataFormItem CreateItem() => new DataFormPasswordItem(this);
    }
}
