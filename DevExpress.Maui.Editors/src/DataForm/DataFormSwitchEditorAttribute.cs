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
    public sealed class DataFormSwitchEditorAttribute : EditorDataTypeAttribute {
        public DataFormSwitchEditorAttribute() : base(EditorType.Switch) { }
        LayoutAlignment editorHorizontalAlignment;
        public LayoutAlignment EditorHorizontalAlignment {
            get => editorHorizontalAlignment;
            set { editorHorizontalAlignment = value; OnPropertySet(); }
        }
        string onColor;
        public string OnColor {
            get => onColor;
            set { onColor = value; OnPropertySet(); }
        }
        string thumbColor;
        public string ThumbColor {
            get => thumbColor;
            set { thumbColor = value; OnPropertySet(); }
        }
        /// <summary>Colors are given as text ("#RRGGBB" or a color name), since an attribute cannot hold a Color.</summary>
        internal Color OnColorValue => string.IsNullOrEmpty(OnColor) ? null : (Color)new Microsoft.Maui.Graphics.Converters.ColorTypeConverter().ConvertFromInvariantString(OnColor);
        internal Color ThumbColorValue => string.IsNullOrEmpty(ThumbColor) ? null : (Color)new Microsoft.Maui.Graphics.Converters.ColorTypeConverter().ConvertFromInvariantString(ThumbColor);
        internal override DataFormItem CreateItem() => new DataFormSwitchItem(this);
    }
}
