/*
 * Configures a picker-based combo box editor for a data form property, with display and value
 * members, a text filter and the picker's show mode. Every setter stores its value and then calls
 * OnPropertySet, and CreateItem hands this attribute to a new DataFormComboBoxItem.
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
    public sealed class DataFormComboBoxEditorAttribute : DataFormTextEditorAttributeBase {
        /// <summary>
        /// The base receives EditorType.Picker rather than a combo-box type; the item built below
        /// is the combo box item.
        /// </summary>
        public DataFormComboBoxEditorAttribute() : base(EditorType.Picker) { }
        string displayMember;
        public string DisplayMember {
            get => displayMember;
            set { displayMember = value; OnPropertySet(); }
        }
        string valueMember;
        public string ValueMember {
            get => valueMember;
            set { valueMember = value; OnPropertySet(); }
        }
        string noResultsFoundText;
        public string NoResultsFoundText {
            get => noResultsFoundText;
            set { noResultsFoundText = value; OnPropertySet(); }
        }
        bool isFilterEnabled;
        public bool IsFilterEnabled {
            get => isFilterEnabled;
            set { isFilterEnabled = value; OnPropertySet(); }
        }
        DataFilterCondition filterCondition;
        public DataFilterCondition FilterCondition {
            get => filterCondition;
            set { filterCondition = value; OnPropertySet(); }
        }
        /// <summary>
        /// Until set, the backing field holds StringComparison's default, CurrentCulture, so the
        /// getter alone cannot tell an unset member from one set to that value.
        /// </summary>
        StringComparison filterComparisonType;
        public StringComparison FilterComparisonType {
            get => filterComparisonType;
            set { filterComparisonType = value; OnPropertySet(); }
        }
        DropDownShowMode pickerShowMode;
        public DropDownShowMode PickerShowMode {
            get => pickerShowMode;
            set { pickerShowMode = value; OnPropertySet(); }
        }
        internal override DataFormItem CreateItem() => new DataFormComboBoxItem(this);
    }
}
