/*
 * A grid column that edits cell text with an AutoCompleteEdit. Its bindable properties hold editor
 * settings, and SetupEditor copies their current values onto each editor it prepares.
 * Auto-filtering defaults to StartsWith and grouping uses plain values. The editor's TextChanged
 * is subscribed through a WeakEventHandler. In ordinary rows a text change raises the column's own
 * TextChanged and then OnValueChanged. In the auto row it only calls OnEditorValueChanged. The
 * cell's edit value is the editor's Text, and incoming values are written back as strings.
 */
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    public class AutoCompleteColumn : TextColumnBase {
        static readonly BPRegistrar<AutoCompleteColumn> registrar = new BPRegistrar<AutoCompleteColumn>();
        /// <summary>
        /// This property binds TwoWay by default, unlike the other properties here, which default
        /// to OneWay.
        /// </summary>
        public static readonly BindableProperty NoResultsFoundTextProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteColumn, string>(
            "NoResultsFoundText", (string)null, BindingMode.TwoWay);
        /// <summary>
        /// Hidden from property browsers and IntelliSense by its attributes; it defaults to Auto.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty LoadingProgressModeProperty = registrar.Create("LoadingProgressMode", LoadingProgressMode.Auto, null, null, null, BindingMode.OneWay);
        public static readonly BindableProperty ItemsSourceProviderProperty = registrar.Create("ItemsSourceProvider", (ItemsSourceProviderBase)null, null, null, null, BindingMode.OneWay);
        public static readonly BindableProperty DisplayMemberProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteColumn, string>(
            "DisplayMember", (string)null, BindingMode.OneWay);
        public static readonly BindableProperty SubmitIconVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteColumn, IconVisibility>(
            "SubmitIconVisibility", IconVisibility.Auto, BindingMode.OneWay);

        internal static void Init() { }

        public string NoResultsFoundText {
            get { return (string)GetValue(NoResultsFoundTextProperty); }
            set { SetValue(NoResultsFoundTextProperty, value); }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public LoadingProgressMode LoadingProgressMode {
            get { return (LoadingProgressMode)GetValue(LoadingProgressModeProperty); }
            set { SetValue(LoadingProgressModeProperty, value); }
        }
        public ItemsSourceProviderBase ItemsSourceProvider {
            get { return (ItemsSourceProviderBase)GetValue(ItemsSourceProviderProperty); }
            set { SetValue(ItemsSourceProviderProperty, value); }
        }
        public string DisplayMember {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }
        public IconVisibility SubmitIconVisibility {
            get { return (IconVisibility)GetValue(SubmitIconVisibilityProperty); }
            set { SetValue(SubmitIconVisibilityProperty, value); }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<AutoCompleteColumnTextChangedEventArgs> TextChanged;

        protected override DataFilterCondition DefaultAutoFilterCondition
            => DataFilterCondition.StartsWith;

        /// <summary>
        /// Returns early when there are no subscribers, so no event args object is built.
        /// </summary>
        internal void RaiseTextChanged(AutoCompleteEdit editor, AutoCompleteEditTextChangeReason reason) {
            if(TextChanged == null) return;
            var args = new AutoCompleteColumnTextChangedEventArgs(editor, reason);
            TextChanged(this, args);
        }

        protected override DataGroupInterval CalculateActualColumnGroupInterval()
            => DataGroupInterval.Value;

        void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e) {
            RaiseTextChanged(sender as AutoCompleteEdit, e.Reason);
        }

        /// <summary>
        /// isAutoRow is ignored, so ordinary rows and the auto row get the same editor type.
        /// </summary>
        protected override VisualElement CreateEditorCore(bool isAutoRow) {
            return new AutoCompleteEdit();
        }

        /// <summary>
        /// The column's values are copied onto the editor when it is set up. Changing a column
        /// property afterwards does not touch editors through this method.
        /// </summary>
        protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
            base.SetupEditor(editableView, isAutoRow);

            AutoCompleteEdit editor = (AutoCompleteEdit)editableView;
            // Adds 5 units of horizontal padding on each side of drop-down items and none above or
            // below.
            editor.DropDownItemPadding = new Thickness(5, 0, 5, 0);
            editor.NoResultsFoundText = NoResultsFoundText;
            editor.LoadingProgressMode = LoadingProgressMode;
            editor.DisplayMember = DisplayMember;
            editor.ItemsSourceProvider = ItemsSourceProvider;
            editor.SubmitIconVisibility = SubmitIconVisibility;
        }

        /// <summary>
        /// Each subscription passes this column to a WeakEventHandler, along with a callback that
        /// receives the column as x and a callback that removes the handler from the editor's
        /// TextChanged.
        /// </summary>
        protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
            var editor = (AutoCompleteEdit)editableView;
            // For ordinary rows the order is fixed: the column's TextChanged is raised first, then
            // OnValueChanged. The auto-row branch raises neither and only calls
            // OnEditorValueChanged.
            if(!isAutoRow) {
                editor.TextChanged += new WeakEventHandler<AutoCompleteColumn, AutoCompleteEditTextChangedEventArgs, EventHandler<AutoCompleteEditTextChangedEventArgs>>(this, (x, s, e) => {
                    x.OnEditorTextChanged(s, e);
                    x.OnValueChanged(s, EventArgs.Empty);
                }, (wh, x) => { ((AutoCompleteEdit)x).TextChanged -= wh.Handler; }, wh => wh.OnEvent).Handler;
            } else {
                editor.TextChanged += new WeakEventHandler<AutoCompleteColumn, AutoCompleteEditTextChangedEventArgs, EventHandler<AutoCompleteEditTextChangedEventArgs>>(this, (x, s, e) => {
                    x.OnEditorValueChanged((VisualElement)s);
                }, (wh, x) => { ((AutoCompleteEdit)x).TextChanged -= wh.Handler; }, wh => wh.OnEvent).Handler;
            }
        }

        /// <summary>
        /// The edit value is the typed text string, not an item from ItemsSource.
        /// </summary>
        internal override object GetEditValue(VisualElement editableView) {
            return ((AutoCompleteEdit)editableView).Text;
        }
        /// <summary>
        /// A null value clears the text to null. Any other value goes through ToString, so 42
        /// becomes "42".
        /// </summary>
        internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
            ((AutoCompleteEdit)editableView).Text = value?.ToString();
        }
        /// <summary>
        /// When the editable view opens, focus moves to its first focusable element.
        /// </summary>
        internal override void OnOpenEditableView(VisualElement editableView) {
            InputHelper.FocusFirstFocusable(editableView, true);
        }

        internal override void Accept(IGridColumnVisitor visitor) {
            visitor.Visit(this);
        }
    }
}
