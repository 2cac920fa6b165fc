using DevExpress.Maui.Editors;
using System;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Represents a data form item whose <see cref="DataFormItem.PropertyValueType"/> is a <see cref="string"/> value and whose input editor is a <see cref="AutoCompleteEdit"/>.
    /// </summary>
    public class DataFormAutoCompleteItem : DataFormTextItemBase {
        /// <summary>
        /// This tells the form to use the auto-complete editor kind for this item.
        /// </summary>
        internal override DevExpress.Maui.DataForm.Internal.EditorType EditorType => Internal.EditorType.AutoComplete;

        /// <summary>
        /// The empty body only exists so that calling it forces the static constructor to run and
        /// register the properties.
        /// </summary>
        internal static void Init() {
        }

        /// <summary>
        /// Every property field is null until this runs, so each one must be created here before
        /// the getters or setters are used.
        /// </summary>
        static DataFormAutoCompleteItem() {
            var registrator = new BPRegistrar<DataFormAutoCompleteItem>();
            NoResultsFoundTextProperty = registrator.Create(
                nameof(NoResultsFoundText), defaultValue: (string)null);
            LoadingProgressModeProperty = registrator.Create(
                nameof(LoadingProgressMode), defaultValue: LoadingProgressMode.Auto);
            ItemsSourceProviderProperty = registrator.Create(
                nameof(ItemsSourceProvider), defaultValue: (ItemsSourceProviderBase)null);
            DisplayMemberProperty = registrator.Create(
                nameof(DisplayMember), defaultValue: (string)null);
            ItemTemplateProperty = registrator.Create(
                nameof(ItemTemplate), defaultValue: (Microsoft.Maui.Controls.DataTemplate)null);
            // The default is read from the editor's own bindable property, so the item and an
            // untouched editor start out with the same icon state.
            SubmitIconVisibilityProperty = registrator.Create(
                nameof(SubmitIconVisibility), defaultValue: (Core.IconVisibility)AutoCompleteEdit.SubmitIconVisibilityProperty.DefaultValue);
        }

        /// <summary>
        /// Identifies the <see cref="NoResultsFoundText"/> property.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty NoResultsFoundTextProperty;
        /// <summary>
        /// Identifies the <see cref="LoadingProgressMode"/> property.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty LoadingProgressModeProperty;
        /// <summary>
        /// Identifies the <see cref="ItemsSourceProvider"/> property.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty ItemsSourceProviderProperty;
        /// <summary>
        /// Identifies the <see cref="DisplayMember"/> property.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty DisplayMemberProperty;
        /// <summary>
        /// Identifies the <see cref="ItemTemplate"/> property.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty ItemTemplateProperty;
        /// <summary>
        /// Identifies the <see cref="SubmitIconVisibility"/> property.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty SubmitIconVisibilityProperty;

        /// <summary>
        /// Special text that appears when no suggestions match the entered text.
        /// </summary>
        /// <Metadata>
        /// DataForm
        /// </Metadata>
        public string NoResultsFoundText {
            get => (string)GetValue(NoResultsFoundTextProperty);
            set => SetValue(NoResultsFoundTextProperty, value);
        }
        /// <summary>
        /// Specifies how the progress bar should appear while performing an asynchronous query.
        /// </summary>
        /// <Metadata>
        /// DataForm
        /// </Metadata>
        public LoadingProgressMode LoadingProgressMode {
            get => (LoadingProgressMode)GetValue(LoadingProgressModeProperty);
            set => SetValue(LoadingProgressModeProperty, value);
        }
        /// <summary>
        /// Specifies a custom provider used to load items into the auto complete autocompleteEditor.
        /// </summary>
        /// <Metadata>
        /// DataForm
        /// </Metadata>
        public ItemsSourceProviderBase ItemsSourceProvider {
            get => (ItemsSourceProviderBase)GetValue(ItemsSourceProviderProperty);
            set => SetValue(ItemsSourceProviderProperty, value);
        }
        /// <summary>
        /// Specifies a path to the data source property that provides text of suggested items. Applies only to a collection of complex objects.
        /// </summary>
        /// <Metadata>
        /// DataForm
        /// </Metadata>
        public string DisplayMember {
            get => (string)GetValue(DisplayMemberProperty);
            set => SetValue(DisplayMemberProperty, value);
        }
        /// <summary>
        /// Lets you customize the suggestion list items.
        /// </summary>
        /// <Metadata>
        /// DataForm
        /// </Metadata>
        public Microsoft.Maui.Controls.DataTemplate ItemTemplate {
            get => (Microsoft.Maui.Controls.DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
        /// <summary>
        /// Specifies the submit icon visibility.
        /// </summary>
        /// <Metadata>
        /// DataForm
        /// </Metadata>
        public Core.IconVisibility SubmitIconVisibility {
            get => (Core.IconVisibility)GetValue(SubmitIconVisibilityProperty);
            set => SetValue(SubmitIconVisibilityProperty, value);
        }

        public DataFormAutoCompleteItem() {
        }

        /// <summary>
        /// Only values marked as set on the attribute are copied, so anything left unset keeps the
        /// bindable property default instead of being overwritten by the attribute's field default.
        /// </summary>
        internal DataFormAutoCompleteItem(DataFormAutoCompleteEditorAttribute editorAttribute) : base(editorAttribute) {
            if (editorAttribute.IsSet(nameof(NoResultsFoundText))) {
                NoResultsFoundText = editorAttribute.NoResultsFoundText;
            }
            if (editorAttribute.IsSet(nameof(LoadingProgressMode))) {
                LoadingProgressMode = editorAttribute.LoadingProgressMode;
            }
            if (editorAttribute.IsSet(nameof(DisplayMember))) {
                DisplayMember = editorAttribute.DisplayMember;
            }
            // ItemsSourceProvider and ItemTemplate are not read from the attribute, so they can
            // only be set on the item itself.
            if (editorAttribute.IsSet(nameof(SubmitIconVisibility))) {
                SubmitIconVisibility = editorAttribute.SubmitIconVisibility;
            }
        }

        /// <summary>
        /// No default property type is given, unlike the checkbox item which returns bool.
        /// </summary>
        internal override Type? GetDefaultPropertyType() => null;

        /// <summary>
        /// It is sealed so subclasses cannot swap the editor, because RegisterMapper casts the
        /// editor to AutoCompleteEdit.
        /// </summary>
        private protected sealed override Microsoft.Maui.Controls.VisualElement CreateEditor() {
            return new AutoCompleteEdit();
        }

        internal override DevExpress.Maui.DataForm.Internal.IDataFormPropertyMapper RegisterMapper(Microsoft.Maui.Controls.VisualElement editor) {
            // The base mapper is passed in so the inherited mappings stay registered on top of the
            // ones added here.
            var mapper = DataForm.Internal.PropertyMapper.Create<DataFormAutoCompleteItem, AutoCompleteEdit>(this, (AutoCompleteEdit)editor, base.RegisterMapper(editor));
            // Each mapping copies the item's property value into the matching AutoCompleteEdit
            // property, so changing the item updates the editor.
            mapper.RegisterMapping<string>(NoResultsFoundTextProperty, (e, v) => e.NoResultsFoundText = v);
            mapper.RegisterMapping<LoadingProgressMode>(LoadingProgressModeProperty, (e, v) => e.LoadingProgressMode = v);
            mapper.RegisterMapping<ItemsSourceProviderBase>(ItemsSourceProviderProperty, (e, v) => e.ItemsSourceProvider = v);
            mapper.RegisterMapping<string>(DisplayMemberProperty, (e, v) => e.DisplayMember = v);
            mapper.RegisterMapping<Microsoft.Maui.Controls.DataTemplate>(ItemTemplateProperty, (e, v) => e.ItemTemplate = v);
            mapper.RegisterMapping<Core.IconVisibility>(SubmitIconVisibilityProperty, (e, v) => e.SubmitIconVisibility = v);
            // FontAutoScalingEnabledProperty is declared in a base class, but it is mapped here
            // because the typed editor setter is only reachable through this cast.
            mapper.RegisterMapping<bool>(FontAutoScalingEnabledProperty, (e, v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }
    }
}
