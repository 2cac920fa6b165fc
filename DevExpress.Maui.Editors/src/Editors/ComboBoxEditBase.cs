/*
 * An abstract combo box editor base that adds bindable properties for a value member, text
 * filtering and a drop-down icon on top of an items editor. Property-changed callbacks route each
 * change: ValueMember goes to an abstract hook; FilterText updates the display text, then raises
 * an event and runs a command; DropDownIcon goes to an image source connector whose resolved
 * source raises an icon property change. EnsureFilterTextEditor resets the filter text editor.
 * When a content display mode is set and filtering is enabled, it also links that editor's typed
 * text to the data provider's filter.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.Internal.ArrayView;
using DevExpress.Maui.Core.Internal.Renderers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Handlers;
using System;
using System.Linq;
using System.Windows.Input;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.Editors {
    public abstract class ComboBoxEditBase : ItemsEditBase {
        static readonly BPRegistrar<ComboBoxEditBase> builder = new BPRegistrar<ComboBoxEditBase>();
        /// <summary>
        /// A ValueMember change only calls the abstract OnValueMemberChanged, so each derived
        /// editor decides what to re-evaluate.
        /// </summary>
        public static readonly BindableProperty ValueMemberProperty = builder.Create<string>("ValueMember", null, (x, ov, nv) => {
            x.OnValueMemberChanged();
        });
        protected abstract void OnValueMemberChanged();
        public string ValueMember {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
        public static readonly BindableProperty IsFilterEnabledProperty = builder.Create<bool>("IsFilterEnabled", false, (x, ov, nv) => {
            x.OnFilterEnabledChanged();
        });
        public static readonly BindableProperty FilterConditionProperty = builder.Create("FilterCondition", DataFilterCondition.Contains);
        /// <summary>
        /// The default binding mode is two-way, so a FilterText value set inside the editor also
        /// flows back to a bound source.
        /// </summary>
        public static readonly BindableProperty FilterTextProperty = builder.Create("FilterText", "", (x, ov, nv) => x.OnFilterTextChanged(), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsDropDownIconVisibleProperty = builder.Create("IsDropDownIconVisible", true);
        public static readonly BindableProperty DropDownIconColorProperty = builder.Create("DropDownIconColor", DXColor.NullColor);
        /// <summary>
        /// The new source is passed to the connector instead of being read directly. The icon
        /// actually shown comes from the connector's resolved source, reported through
        /// ActualSourceChanged.
        /// </summary>
        public static readonly BindableProperty DropDownIconProperty = builder.Create<ImageSource>("DropDownIcon", null, (x, ov, nv) => x.DropDownIconImageSourceConnector.Source = nv);
        public static readonly BindableProperty FilterComparisonTypeProperty = builder.Create("FilterComparisonType", System.StringComparison.CurrentCultureIgnoreCase);
        public static readonly BindableProperty FilterTextChangedCommandProperty = builder.Create<ICommand>("FilterTextChangedCommand", null);
        public event EventHandler<FilterTextChangedEventArgs> FilterTextChanged;
        DXImageSourceConnector dropDownIconImageSourceConnector;
        DXImageSourceConnector DropDownIconImageSourceConnector {
            get {
                // The field is assigned in OnBeforeCtor, and the DropDownIcon callback reaches it
                // only through this accessor, so EnsureCtor runs before the field is read.
                EnsureCtor();
                return dropDownIconImageSourceConnector;
            }
        }
        public bool IsFilterEnabled {
            get { return (bool)GetValue(IsFilterEnabledProperty); }
            set { SetValue(IsFilterEnabledProperty, value); }
        }
        public DataFilterCondition FilterCondition {
            get { return (DataFilterCondition)GetValue(FilterConditionProperty); }
            set { SetValue(FilterConditionProperty, value); }
        }
        public string FilterText {
            get { return (string)GetValue(FilterTextProperty); }
            set { SetValue(FilterTextProperty, value); }
        }
        public bool IsDropDownIconVisible {
            get { return (bool)GetValue(IsDropDownIconVisibleProperty); }
            set { SetValue(IsDropDownIconVisibleProperty, value); }
        }
        public Color DropDownIconColor {
            get { return (Color)GetValue(DropDownIconColorProperty); }
            set { SetValue(DropDownIconColorProperty, value); }
        }
        public ImageSource DropDownIcon {
            get { return (ImageSource)GetValue(DropDownIconProperty); }
            set { SetValue(DropDownIconProperty, value); }
        }
        public StringComparison FilterComparisonType {
            get { return (StringComparison)GetValue(FilterComparisonTypeProperty); }
            set { SetValue(FilterComparisonTypeProperty, value); }
        }
        public ICommand FilterTextChangedCommand {
            get { return (ICommand)GetValue(FilterTextChangedCommandProperty); }
            set { SetValue(FilterTextChangedCommandProperty, value); }
        }
        public new ComboBoxEditBaseActualAppearance ActualAppearance => (ComboBoxEditBaseActualAppearance)base.ActualAppearance;
        /// <summary>
        /// Derived editors can override this to add conditions. Here it just mirrors
        /// IsFilterEnabled, while EnsureFilterTextEditor still reads IsFilterEnabled itself.
        /// </summary>
        internal virtual bool ActualIsFilterEnabled { get { return IsFilterEnabled; } }
        
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            dropDownIconImageSourceConnector = new DXImageSourceConnector(this);
            // Whenever the connector resolves a new source, it is reported as a DropDown icon
            // change under the DropDownIcon property name.
            dropDownIconImageSourceConnector.ActualSourceChanged += (s, e) => OnDropDownIconPropertyChanged(s);
        }
        /// <summary>
        /// Each step uses the current FilterText in this order: the display text is set first, then
        /// the event is raised, then the command runs.
        /// </summary>
        protected virtual void OnFilterTextChanged() {
            MauiReflection.Element.SetValueFromRenderer(this, EditBase.DisplayTextPropertyKey, FilterText);
            FilterTextChanged?.Invoke(this, new FilterTextChangedEventArgs(FilterText));
            ExecuteCommand(FilterTextChangedCommand, FilterText);
        }
        protected virtual void OnFilterEnabledChanged() { }
        internal ImageSource GetDropDownIcon() {
            return DropDownIconImageSourceConnector.ActualSource.Source;
        }
        /// <summary>
        /// The editor is created once and reused. It is always unsubscribed before any resubscribe,
        /// so repeated calls never attach the handler twice.
        /// </summary>
        internal virtual void EnsureFilterTextEditor() {
            if(FilterTextEditor == null)
                FilterTextEditor = new TextEdit();
            UnsubscribeFilterTextEditor();
            // The text is cleared while the handler is detached, so clearing it does not send a
            // filter to the data provider.
            FilterTextEditor.Text = string.Empty;
            // If there is no content display mode or filtering is off, the editor is left empty
            // and detached, and the provider's filter is not touched.
            if(!ActualContentDisplayMode.HasValue || !IsFilterEnabled)
                return;
            // The provider's filter is reset to empty so it matches the cleared editor before
            // typing starts to drive it.
            DataProvider.ApplyFilterText(String.Empty);
            SubscribeFilterTextEditor();
        }
        void UnsubscribeFilterTextEditor() {
            if(FilterTextEditor == null)
                return;
            FilterTextEditor.TextChanged -= OnFilterTextChanged;
        }
        void SubscribeFilterTextEditor() {
            if(FilterTextEditor == null)
                return;
            FilterTextEditor.TextChanged += OnFilterTextChanged;
        }
        /// <summary>
        /// Each text change in the filter editor passes the editor's full current text to the
        /// provider. The change is dropped if there is no data provider.
        /// </summary>
        void OnFilterTextChanged(object sender, EventArgs e) {
            if(DataProvider == null) return;
            DataProvider.ApplyFilterText(FilterTextEditor.Text);
        }
        void OnDropDownIconPropertyChanged(object sender) => RaiseIconPropertyChanged(IconType.DropDown, nameof(DropDownIcon));
    }
}
