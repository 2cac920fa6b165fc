/*
 * Defines a grid column whose cell editor can come from user-supplied data templates, with a plain
 * text editor as the fallback. Four DataTemplate properties each report changes by name through
 * RaiseAfterPropertyChanged. When an editor is requested, GetEditTemplate picks the filter
 * template for the auto-filter row index and the edit template for any other row. Template content
 * becomes the editor; a missing template hands creation back to the base class. The text-editor
 * members below work on a TextEditBase editor, whose Text is the edit value and whose TextChanged
 * event is routed differently for auto rows and ordinary rows.
 */
namespace DevExpress.Maui.DataGrid {
	using System;
	using System.ComponentModel;
	using DevExpress.Data.Utils;
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.DataGrid.Internal;
	using DevExpress.Maui.Editors;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	public class TemplateColumn : TextColumnBase {
		/// <summary>
		/// Row index that marks the auto-filter row; GetEditTemplate compares against it to choose
		/// FilterEditTemplate over EditTemplate.
		/// </summary>
		const int AutoFilterRowIndex = int.MinValue + 1;
		#region Properties
		/// <summary>
		/// Each template property forwards its changes by name through RaiseAfterPropertyChanged
		/// and binds TwoWay by default.
		/// </summary>
		public static readonly BindableProperty DisplayTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TemplateColumn, DataTemplate>("DisplayTemplate", null, BindingMode.TwoWay,
			propertyChanged: (column, _, _) => ((TemplateColumn)column).RaiseAfterPropertyChanged(DisplayTemplateProperty.PropertyName));
		public DataTemplate DisplayTemplate {
			get { return (DataTemplate)GetValue(DisplayTemplateProperty); }
			set { SetValue(DisplayTemplateProperty, value); }
		}
		public static readonly BindableProperty EditTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TemplateColumn, DataTemplate>("EditTemplate", null, BindingMode.TwoWay,
			propertyChanged: (column, _, _) => ((TemplateColumn)column).RaiseAfterPropertyChanged(EditTemplateProperty.PropertyName));
		public DataTemplate EditTemplate {
			get { return (DataTemplate)GetValue(EditTemplateProperty); }
			set { SetValue(EditTemplateProperty, value); }
		}
		public static readonly BindableProperty FilterDisplayTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TemplateColumn, DataTemplate>("FilterDisplayTemplate", null, BindingMode.TwoWay,
			propertyChanged: (column, _, _) => ((TemplateColumn)column).RaiseAfterPropertyChanged(FilterDisplayTemplateProperty.PropertyName));
		public DataTemplate FilterDisplayTemplate {
			get { return (DataTemplate)GetValue(FilterDisplayTemplateProperty); }
			set { SetValue(FilterDisplayTemplateProperty, value); }
		}
		public static readonly BindableProperty FilterEditTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TemplateColumn, DataTemplate>("FilterEditTemplate", null, BindingMode.TwoWay,
			propertyChanged: (column, _, _) => ((TemplateColumn)column).RaiseAfterPropertyChanged(FilterEditTemplateProperty.PropertyName));
		public DataTemplate FilterEditTemplate {
			get { return (DataTemplate)GetValue(FilterEditTemplateProperty); }
			set { SetValue(FilterEditTemplateProperty, value); }
		}
		/// <summary>
		/// Auto-filter rows of this column match by substring containment unless another condition
		/// is chosen.
		/// </summary>
		protected override DataFilterCondition DefaultAutoFilterCondition => DataFilterCondition.Contains;
		#endregion
		internal static void Init() { }
		/// <summary>
		/// Double dispatch: calls the visitor's overload for TemplateColumn.
		/// </summary>
		internal override void Accept(IGridColumnVisitor visitor) => visitor.Visit(this);
		/// <summary>
		/// Example: a rowIndex equal to AutoFilterRowIndex returns FilterEditTemplate, and any
		/// other index returns EditTemplate; either result may be null.
		/// </summary>
		internal DataTemplate GetEditTemplate(int rowIndex) {
			if(rowIndex == AutoFilterRowIndex) return FilterEditTemplate;
			return EditTemplate;
		}
		/// <summary>
		/// SelectTemplate resolves a DataTemplateSelector against the context and grid, or returns
		/// a plain template itself. The created content must be a VisualElement or the cast throws.
		/// BindingContext and Parent are set so the template's bindings resolve against the row
		/// context, and the result is also stored in Editor.
		/// </summary>
		internal override VisualElement CreateEditor(int rowIndex, object context) {
			var template = GetEditTemplate(rowIndex);
			if(template == null) return base.CreateEditor(rowIndex, context);
			var editor = (VisualElement)template.SelectTemplate(context, Parent).CreateContent();
			editor.BindingContext = context;
			editor.Parent = Parent;
			return Editor = editor;
		}
		protected override VisualElement CreateEditorCore(bool isAutoRow) {
			return new TextEdit();
		}
		protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
			base.SetupEditor(editableView, isAutoRow);
		}
		/// <summary>
		/// Both branches wrap the handler in a WeakEventHandler whose detach callback removes it
		/// from TextChanged. Ordinary rows forward sender and args to OnValueChanged; auto rows
		/// pass only the editor to OnEditorValueChanged.
		/// </summary>
		protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
			// Throws InvalidCastException if the editor does not derive from TextEditBase.
			var editor = (TextEditBase)editableView;
			if(!isAutoRow)
				editor.TextChanged += new WeakEventHandler<TemplateColumn, EventArgs, EventHandler>(this,
					(x, s, e) => x.OnValueChanged(s, e), (wh, x) => ((TextEditBase)x).TextChanged -= wh.Handler, wh => wh.OnEvent).Handler;
			else
				editor.TextChanged += new WeakEventHandler<TemplateColumn, EventArgs, EventHandler>(this,
					(x, s, e) => x.OnEditorValueChanged((VisualElement)s), (wh, x) => ((TextEditBase)x).TextChanged -= wh.Handler, wh => wh.OnEvent).Handler;
		}
		/// <summary>
		/// The edit value is the raw Text string, not a parsed or converted value.
		/// </summary>
		internal override object GetEditValue(VisualElement editableView) {
			return ((TextEditBase)editableView).Text;
		}
		/// <summary>
		/// A null value clears the text, since value?.ToString() yields null.
		/// </summary>
		internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
			((TextEditBase)editableView).Text = value?.ToString();
		}
		/// <summary>
		/// Focuses the first focusable element inside the view, then places the caret after any
		/// existing text. For example, text "abc" gives CursorPosition 3, while empty or null text
		/// leaves the cursor alone. Template editors that are not TextEditBase only receive focus.
		/// </summary>
		internal override void OnOpenEditableView(VisualElement editableView) {
			InputHelper.FocusFirstFocusable(editableView, true);
			if(editableView is TextEditBase view && !string.IsNullOrEmpty(view.Text))
				view.CursorPosition = view.Text.Length;
		}
	}
}
