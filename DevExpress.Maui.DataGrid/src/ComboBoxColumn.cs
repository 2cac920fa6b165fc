/*
 * Lets a grid column edit its values with a ComboBoxEdit drop-down, building on the picker
 * column's setup. SetupEditor copies the column's member names and filter settings onto the
 * editor. SelectionChanged gets two subscribers: a one-shot completion handler, and a weakly held
 * handler that reports value changes to the base column. UpdateEditableViewContent detaches the
 * completion handler while it reloads the items and the selection, so that loading a value does
 * not count as the user finishing an edit. The older EditorFilterMode property forwards its
 * changes to EditorFilterCondition.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using FilterMode = DevExpress.Maui.Editors.FilterMode;

namespace DevExpress.Maui.DataGrid {
	public class ComboBoxColumn : PickerColumn {
		internal static void Init() { }
		public static readonly BindableProperty IsEditorFilterEnabledProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, bool>(nameof(IsEditorFilterEnabled), false, BindingMode.TwoWay);
		public static readonly BindableProperty EditorFilterConditionProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, DataFilterCondition>(nameof(EditorFilterCondition), DataFilterCondition.Contains, BindingMode.TwoWay);
		/// <summary>
		/// By default, editor filtering compares text with the current culture and ignores case.
		/// </summary>
		public static readonly BindableProperty EditorFilterComparisonTypeProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, StringComparison>(nameof(EditorFilterComparisonType), StringComparison.CurrentCultureIgnoreCase, BindingMode.TwoWay);
		public static readonly BindableProperty IsDropDownIconVisibleProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, bool>(nameof(IsDropDownIconVisible), false, BindingMode.TwoWay);
		public bool IsEditorFilterEnabled {
			get { return (bool)GetValue(IsEditorFilterEnabledProperty); }
			set { SetValue(IsEditorFilterEnabledProperty, value); }
		}
		public DataFilterCondition EditorFilterCondition {
			get { return (DataFilterCondition)GetValue(EditorFilterConditionProperty); }
			set { SetValue(EditorFilterConditionProperty, value); }
		}
		public StringComparison EditorFilterComparisonType {
			get { return (StringComparison)GetValue(EditorFilterComparisonTypeProperty); }
			set { SetValue(EditorFilterComparisonTypeProperty, value); }
		}
		public bool IsDropDownIconVisible {
			get { return (bool)GetValue(IsDropDownIconVisibleProperty); }
			set { SetValue(IsDropDownIconVisibleProperty, value); }
		}
		/// <summary>
		/// The property-changed callback converts the new FilterMode with ToFilterCondition and
		/// writes the result to EditorFilterCondition. Setting this property therefore updates the
		/// newer one, but changing EditorFilterCondition does not flow back here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), System.Obsolete("Use EditorFilterConditionProperty instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
		public static readonly BindableProperty EditorFilterModeProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, FilterMode>(nameof(EditorFilterMode), Editors.FilterMode.Contains, BindingMode.TwoWay, null, (x, o, n) => ((ComboBoxColumn)x).EditorFilterCondition = ((FilterMode)n).ToFilterCondition());
		[EditorBrowsable(EditorBrowsableState.Never), System.Obsolete("Use EditorFilterCondition instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
		public FilterMode EditorFilterMode {
			get { return (FilterMode)GetValue(EditorFilterModeProperty); }
			set { SetValue(EditorFilterModeProperty, value); }
		}
		protected override DataFilterCondition DefaultAutoFilterCondition { get { return DataFilterCondition.Equals; } }
		protected override VisualElement CreateEditorCore(bool isAutoRow) {
			return new ComboBoxEdit();
		}
		protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
			// The base picker setup runs first, and the combo-box-specific settings are applied
			// after it.
			base.SetupEditor(editableView, isAutoRow);
			var comboBox = (ComboBoxEdit)editableView;
			comboBox.ValueMember = ValueMember;
			comboBox.DisplayMember = DisplayMember;
			comboBox.IsFilterEnabled = IsEditorFilterEnabled;
			comboBox.FilterCondition = EditorFilterCondition;
			comboBox.FilterComparisonType = EditorFilterComparisonType;
			comboBox.IsDropDownIconVisible = IsDropDownIconVisible;
			comboBox.NoResultsFoundText = NoResultsFoundText;
		}
		protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
			var comboBox = editableView as ComboBoxEdit;
			// OnEditorCompletedAction unsubscribes itself the first time it runs, so the
			// completion step fires at most once per subscription.
			comboBox.SelectionChanged += OnEditorCompletedAction;
			// Regular rows pass the sender and arguments to OnValueChanged, while auto rows pass
			// only the sender to OnEditorValueChanged. Both use a WeakEventHandler that detaches
			// from SelectionChanged through its removal lambda.
			if(!isAutoRow) {
				comboBox.SelectionChanged += new WeakEventHandler<ComboBoxColumn, System.EventArgs, System.EventHandler>(this,
					(x, s, e) => x.OnValueChanged(s, e),
					(wh, x) => ((ComboBoxEdit)x).SelectionChanged -= wh.Handler,
					wh => wh.OnEvent).Handler;
			} else
				comboBox.SelectionChanged += new WeakEventHandler<ComboBoxColumn, System.EventArgs, System.EventHandler>(this,
					(x, s, e) => x.OnEditorValueChanged((VisualElement)s),
					(wh, x) => ((ComboBoxEdit)x).SelectionChanged -= wh.Handler,
					wh => wh.OnEvent).Handler;
		}
		/// <summary>
		/// After the base completion logic runs, this handler removes itself from the sender's
		/// SelectionChanged, so later selections do not complete the edit again.
		/// </summary>
		protected override void OnEditorCompletedAction(object sender, System.EventArgs e) {
			base.OnEditorCompletedAction(sender, e);
			((ComboBoxEdit)sender).SelectionChanged -= OnEditorCompletedAction;
		}
		/// <summary>
		/// The completion handler is removed before ItemsSource and SelectedValue are set and is
		/// added back afterwards. Without this, replacing the items or the selection could raise
		/// SelectionChanged and complete the edit. ItemsSource is refreshed from ActualValues
		/// before SelectedValue is set, so the value is looked up in the current list.
		/// </summary>
		internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
			(editableView as ComboBoxEdit).SelectionChanged -= OnEditorCompletedAction;
			(editableView as ComboBoxEdit).ItemsSource = ActualValues;
			(editableView as ComboBoxEdit).SelectedValue = value;
			(editableView as ComboBoxEdit).SelectionChanged += OnEditorCompletedAction;
		}
		/// <summary>
		/// This is an async void method, so callers do not wait for it. The editor is focused with
		/// false first, and the drop-down opens only after that await. The second focus call, with
		/// true, happens only when editor filtering is enabled.
		/// </summary>
		internal override async void OnOpenEditableView(VisualElement editableView) {
			ComboBoxEdit cb = (ComboBoxEdit)editableView;
			await InputHelper.FocusFirstFocusable(cb, false);
			cb.IsDropDownOpen = true;
			if(IsEditorFilterEnabled) {
				await InputHelper.FocusFirstFocusable(cb, true);
			}
		}
		/// <summary>
		/// Returns SelectedValue, which the editor resolves through the ValueMember copied in
		/// SetupEditor.
		/// </summary>
		internal override object GetEditValue(VisualElement editableView) {
			return ((ComboBoxEdit)editableView).SelectedValue;
		}
		internal override void Accept(IGridColumnVisitor visitor) {
			visitor.Visit(this);
		}
	}
}
