/*
 * Configures an autocomplete editor for a data form property through attribute usage. Each setter
 * stores its value in a backing field and then calls the base class's OnPropertySet. CreateItem
 * hands this attribute to a new DataFormAutoCompleteItem.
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
    public sealed class DataFormAutoCompleteEditorAttribute : DataFormTextEditorAttributeBase {
        public DataFormAutoCompleteEditorAttribute() : base(EditorType.AutoComplete) { }
        string noResultsFoundText;
        public string NoResultsFoundText {
            get => noResultsFoundText;
            // A new member should follow the same pattern: store the value, then call
            // OnPropertySet. An unset backing field holds its type's default, such as null here.
            set { noResultsFoundText = value; OnPropertySet(); }
        }
        LoadingProgressMode loadingProgressMode;
        public LoadingProgressMode LoadingProgressMode {
            get => loadingProgressMode;
            set { loadingProgressMode = value; OnPropertySet(); }
        }
        string displayMember;
        public string DisplayMember {
            get => displayMember;
            set { displayMember = value; OnPropertySet(); }
        }
        IconVisibility submitIconVisibility;
        public IconVisibility SubmitIconVisibility {
            get => submitIconVisibility;
            set { submitIconVisibility = value; OnPropertySet(); }
        }
        internal override DataFormItem CreateItem() => new DataFormAutoCompleteItem(this);
    }
}
