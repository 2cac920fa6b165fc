/*
 * Adds prefix, suffix and display-format text to the text editor attribute settings, keeping the
 * same store-then-OnPropertySet setter pattern; being abstract, it reaches a data form only
 * through concrete attributes such as the text editor attribute.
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
    /// Assigns the TextEditorWithAffixAttr editor to a data form property; only members set in the usage are applied.
    /// </summary>
    public abstract class DataFormTextEditorWithAffixAttributeBase : DataFormTextEditorAttributeBase {
        /// <summary>
        /// Forwards the editor kind unchanged, so each derived attribute still picks its own
        /// EditorType.
        /// </summary>
        private protected DataFormTextEditorWithAffixAttributeBase(EditorType editorType) : base(editorType) { }
        string suffix;
        public string Suffix {
            get => suffix;
            set { suffix = value; OnPropertySet(); }
        }
        string prefix;
        public string Prefix {
            get => prefix;
            set { prefix = value; OnPropertySet(); }
        }
        string displayFormat;
        public string DisplayFormat {
            get => displayFormat;
            set { displayFormat = value; OnPropertySet(); }
        }
    }
}
