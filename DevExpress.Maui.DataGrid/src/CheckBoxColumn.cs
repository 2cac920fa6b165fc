/*
 * Lets a grid column edit its values with a CheckEdit check box. The base column creates the
 * editor through CreateEditorCore, configures it in SetupEditor and hooks its change event in
 * SubscribeEditor. Values then move in through UpdateEditableViewContent and back out through
 * GetEditValue. An auto row is set up differently from a regular row: it always accepts
 * indeterminate input, and its changes go to a different base handler.
 */
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid {
	public class CheckBoxColumn : GridColumn {
		internal static void Init() { }
		public static readonly BindableProperty AllowIndeterminateInputProperty = BindingUtils.Instance.CreateBindableProperty<CheckBoxColumn, bool>(nameof(AllowIndeterminateInput), false, BindingMode.TwoWay);
		public bool AllowIndeterminateInput {
			get { return (bool)GetValue(AllowIndeterminateInputProperty); }
			set { SetValue(AllowIndeterminateInputProperty, value); }
		}
		protected override DataFilterCondition DefaultAutoFilterCondition { get { return DataFilterCondition.Equals; } }
		protected override TextAlignment GetDefaultHorizontalContentAlignment() {
			return TextAlignment.Center;
		}
		protected override VisualElement CreateEditorCore(bool isAutoRow) {
			return new CheckEdit();
		}
		protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
			var editor = (CheckEdit)editableView;
			editor.CheckBoxIndent = 0;
			editor.Padding = new Thickness(0);
			// An auto row always allows the indeterminate state, whatever the property says. For
			// example, with AllowIndeterminateInput false and isAutoRow true, the editor still
			// gets true.
			editor.AllowIndeterminateInput = isAutoRow || AllowIndeterminateInput;
			editor.CheckBoxPosition = CheckBoxPosition.End;
			// The check box is aligned to the column's horizontal content alignment, which
			// defaults to Center through the override above.
			editor.CheckBoxAlignment = HorizontalContentAlignment;
			editor.CheckedCheckBoxColor = ActualAppearance.CheckedCheckBoxColor;
			editor.CheckBoxColor = ActualAppearance.CheckBoxColor;
		}
		protected override void SubscribeEditor(VisualElement editableView, bool isAutoRow) {
			var checkBox = (CheckEdit)editableView;
			// Regular rows pass the sender and arguments to OnValueChanged, while auto rows pass
			// only the sender to OnEditorValueChanged. Both go through a WeakEventHandler whose
			// removal lambda detaches it from CheckedChanged.
			if(!isAutoRow) {
				checkBox.CheckedChanged += new WeakEventHandler<CheckBoxColumn, System.EventArgs, System.EventHandler>(this,
					(x, s, e) => x.OnValueChanged(s, e),
					(wh, x) => ((CheckEdit)x).CheckedChanged -= wh.Handler,
					wh => wh.OnEvent).Handler;
			} else
				checkBox.CheckedChanged += new WeakEventHandler<CheckBoxColumn, System.EventArgs, System.EventHandler>(this,
					(x, s, e) => x.OnEditorValueChanged((VisualElement)s),
					(wh, x) => ((CheckEdit)x).CheckedChanged -= wh.Handler,
					wh => wh.OnEvent).Handler;
		}
		/// <summary>
		/// Returns IsChecked, which can be null when the box is in the indeterminate state.
		/// </summary>
		internal override object GetEditValue(VisualElement editableView) {
			return ((CheckEdit)editableView).IsChecked;
		}
		internal override void OnOpenEditableView(VisualElement editableView) {
			editableView.Focus();
		}
		/// <summary>
		/// The "as bool?" cast turns any value that is not a bool, including null, into null, which
		/// leaves the box indeterminate.
		/// </summary>
		internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
			((CheckEdit)editableView).IsChecked = value as bool?;
		}
		internal override void Accept(IGridColumnVisitor visitor) {
			visitor.Visit(this);
		}
	}
}
