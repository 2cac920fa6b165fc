using System;
using System.Collections.Generic;

namespace DevExpress.Maui.DataForm.Internal {
    /// <summary>
    /// Base class for an attribute that assigns a specific editor to a property or a field.
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public abstract class EditorDataTypeAttribute : System.Attribute {
        /// <summary>
        /// Records which settable properties were assigned in the attribute usage, so defaults can
        /// be told apart from explicit values such as IsEnabled = false.
        /// </summary>
        internal HashSet<string> PropertiesWereSet { get;}= new HashSet<string>();
        string automationId;
        /// <summary>
        /// Gets or sets the editor’s automation identifier. 
        /// </summary>
        /// <value>
        /// A string that is the unique editor’s identifier.
        /// </value>
        public string AutomationId {
            get => automationId;
            set {
                automationId = value;
                OnPropertySet();
            }
        }
        bool isEnabled;
        /// <summary>
        /// Gets or sets a value that indicates whether the editor is enabled.
        /// </summary>
        /// <value>
        /// <b>True</b> if the editor is enabled; otherwise, <b>false</b>.
        /// </value>
        public bool IsEnabled {
            get => isEnabled;
            set {
                isEnabled = value;
                OnPropertySet();
            }
        }
        internal EditorType EditorType { get;  }
        internal abstract DataFormItem CreateItem();
        internal EditorDataTypeAttribute(EditorType editorType){
            EditorType = editorType;
        }
        /// <summary>
        /// Expects the property name as the member name, since that is what OnPropertySet records.
        /// </summary>
        internal bool IsSet(string propertyName) {
            return PropertiesWereSet.Contains(propertyName);
        }
        /// <summary>
        /// The caller's member name is filled in by the compiler, so each setter records itself
        /// just by calling this; adding a name a second time changes nothing.
        /// </summary>
        protected void OnPropertySet([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            if(string.IsNullOrEmpty(propertyName) || PropertiesWereSet.Contains(propertyName))
                return;
            PropertiesWereSet.Add(propertyName);
        }
    }
}
