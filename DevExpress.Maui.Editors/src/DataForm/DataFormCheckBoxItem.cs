using System;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// A <see cref="DataFormItem"/> descendant that allows users to pick a value from one or more provided values. Cannot be used together with the <see cref="DataFormSwitchItem"/> object.
    /// </summary>
    public class DataFormCheckBoxItem : DataFormItem {
        /// <summary>
        /// The empty body only exists so that calling it triggers the static constructor.
        /// </summary>
        internal static void Init() {
        }
        static DataFormCheckBoxItem() {
            var registrator = new BPRegistrar<DataFormCheckBoxItem>();
            // Indeterminate input is off by default, so the editor gives only true or false unless
            // an attribute or the caller turns it on.
            AllowIndeterminateInputProperty = registrator.Create(nameof(AllowIndeterminateInput),
                defaultValue: false);
            EditorHorizontalAlignmentProperty = registrator.Create(
                nameof(EditorHorizontalAlignment), defaultValue: LayoutAlignment.Start);
        }
        /// <summary>
        /// Only values marked as set on the attribute are applied; unset ones keep the bindable
        /// defaults created in the static constructor.
        /// </summary>
        private void ApplyAttribute(DataFormCheckBoxEditorAttribute editorAttribute) {
            if(editorAttribute.IsSet(nameof(AllowIndeterminateInput))) {
                this.AllowIndeterminateInput = editorAttribute.AllowIndeterminateInput;
            }
            if(editorAttribute.IsSet(nameof(this.EditorHorizontalAlignment))) {
                this.EditorHorizontalAlignment = editorAttribute.EditorHorizontalAlignment;
            }
        }

        public DataFormCheckBoxItem() {
        }

        /// <summary>
        /// The base constructor runs before ApplyAttribute, so the checkbox settings are applied
        /// after the shared item settings.
        /// </summary>
        internal DataFormCheckBoxItem(DataFormCheckBoxEditorAttribute editorAttribute) : base(editorAttribute) {
            ApplyAttribute(editorAttribute);
        }

        /// <summary>
        /// Identifies the <see cref="AllowIndeterminateInput"/> property.
        /// </summary>
        public static readonly BindableProperty AllowIndeterminateInputProperty;
        /// <summary>
        /// Identifies the <see cref="EditorHorizontalAlignment"/> property.
        /// </summary>
        public static readonly BindableProperty EditorHorizontalAlignmentProperty;

        /// <summary>
        /// Gets or sets whether the editor can return the indeterminate value to the bound property.
        /// </summary>
        public bool AllowIndeterminateInput {
            get => (bool)GetValue(AllowIndeterminateInputProperty);
            set => SetValue(AllowIndeterminateInputProperty, value);
        }
        /// <summary>
        /// Gets or sets the input editor's position along the horizontal axis of the parent layout.
        /// </summary>
        public LayoutAlignment EditorHorizontalAlignment {
            get => (LayoutAlignment)GetValue(EditorHorizontalAlignmentProperty);
            set => SetValue(EditorHorizontalAlignmentProperty, value);
        }

        internal override EditorType EditorType => EditorType.Checkbox;

        /// <summary>
        /// Bound properties are treated as bool unless something else says otherwise.
        /// </summary>
        internal override Type GetDefaultPropertyType() => typeof(bool);

        /// <summary>
        /// It is sealed because CustomizeEditor and RegisterMapper cast the editor to CheckEdit.
        /// </summary>
        private protected sealed override VisualElement CreateEditor() {
            return new CheckEdit();
        }

        /// <summary>
        /// The layout is given the same alignment that CustomizeEditor sets on the editor.
        /// </summary>
        internal override LayoutAlignment GetEditorAlignment() => this.EditorHorizontalAlignment;

        /// <summary>
        /// Expands is false, so the checkbox is only placed by the alignment and does not stretch
        /// to fill its cell.
        /// </summary>
        protected override void CustomizeEditor(VisualElement editor) {
            base.CustomizeEditor(editor);
            ((CheckEdit)editor).HorizontalOptions = new LayoutOptions(EditorHorizontalAlignment, false);
        }

        /// <summary>
        /// EditorHorizontalAlignment is not mapped here, so a change after the editor is built only
        /// takes effect through CustomizeEditor or GetEditorAlignment.
        /// </summary>
        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            var mapper = DataForm.Internal.PropertyMapper.Create<DataFormCheckBoxItem, CheckEdit>(this, (CheckEdit)editor, base.RegisterMapper(editor));
            mapper.RegisterMapping<bool>(AllowIndeterminateInputProperty, (e, v) => e.AllowIndeterminateInput = v);
            mapper.RegisterMapping<bool>(FontAutoScalingEnabledProperty, (e, v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }
    }
}
