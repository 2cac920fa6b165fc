/*
 * Configures a masked text editor for a data form property: the mask, its placeholder character,
 * autofill, and a character limit with an overflow mode. Each setter stores the value and calls
 * OnPropertySet, and CreateItem hands this attribute to a new DataFormMaskedItem.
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
    public sealed class DataFormMaskedEditorAttribute : DataFormTextEditorWithAffixAttributeBase {
        /// <summary>
        /// Shares DataFormTextEditorWithAffixAttributeBase with the numeric attribute, unlike the
        /// plain text-editor attributes.
        /// </summary>
        public DataFormMaskedEditorAttribute() : base(EditorType.Mask) { }
        string mask;
        public string Mask {
            get => mask;
            set { mask = value; OnPropertySet(); }
        }
        /// <summary>
        /// Until set, the field holds '\0', the default char, which the getter returns like any
        /// written value.
        /// </summary>
        char maskPlaceholderChar;
        public char MaskPlaceholderChar {
            get => maskPlaceholderChar;
            set { maskPlaceholderChar = value; OnPropertySet(); }
        }
        AutofillContentType autofillContentType;
        public AutofillContentType AutofillContentType {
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
        internal override DataFormItem CreateItem() => new DataFormMaskedItem(this);
    }
}
