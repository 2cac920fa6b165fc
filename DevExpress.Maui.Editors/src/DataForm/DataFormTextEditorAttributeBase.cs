/*
 * Holds the settings shared by the data form's text-based editor attributes: in-place label,
 * placeholder, keyboard, return key, casing, read-only state and clear icon. Every property
 * follows one pattern, a backing field plus a setter that stores the value and then calls
 * OnPropertySet. A setting added here should keep that order so the new value is already stored
 * when OnPropertySet runs. KeyboardValue turns the stored keyboard text into a Keyboard object for
 * the item built from the attribute.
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
    public abstract class DataFormTextEditorAttributeBase : EditorDataTypeAttribute {
        /// <summary>
        /// private protected limits callers to derived classes in this same assembly, so outside
        /// code cannot add further text editor attributes on top of this base.
        /// </summary>
        private protected DataFormTextEditorAttributeBase(EditorType editorType) : base(editorType) { }
        string inplaceLabelText;
        public string InplaceLabelText {
            get => inplaceLabelText;
            set { inplaceLabelText = value; OnPropertySet(); }
        }
        bool isInplaceLabelFloating;
        public bool IsInplaceLabelFloating {
            get => isInplaceLabelFloating;
            set { isInplaceLabelFloating = value; OnPropertySet(); }
        }
        string placeholder;
        public string Placeholder {
            get => placeholder;
            set { placeholder = value; OnPropertySet(); }
        }
        /// <summary>
        /// Kept as text because C# attribute properties accept only constants such as strings and
        /// enums, not a Keyboard object; null or empty makes KeyboardValue return Keyboard.Default.
        /// </summary>
        string keyboard;
        public string Keyboard {
            get => keyboard;
            set { keyboard = value; OnPropertySet(); }
        }
        ReturnType returnType;
        public ReturnType ReturnType {
            get => returnType;
            set { returnType = value; OnPropertySet(); }
        }
        CharacterCasing characterCasing;
        public CharacterCasing CharacterCasing {
            get => characterCasing;
            set { characterCasing = value; OnPropertySet(); }
        }
        bool isReadOnly;
        public bool IsReadOnly {
            get => isReadOnly;
            set { isReadOnly = value; OnPropertySet(); }
        }
        IconVisibility clearIconVisibility;
        public IconVisibility ClearIconVisibility {
            get => clearIconVisibility;
            set { clearIconVisibility = value; OnPropertySet(); }
        }
        /// <summary>The Keyboard text ("Numeric", "Email", ...) as the XAML keyboard converter reads it.</summary>
        internal Keyboard KeyboardValue => string.IsNullOrEmpty(Keyboard) ? Microsoft.Maui.Keyboard.Default : (Keyboard)new Microsoft.Maui.Converters.KeyboardTypeConverter().ConvertFromInvariantString(Keyboard);
    }
}
