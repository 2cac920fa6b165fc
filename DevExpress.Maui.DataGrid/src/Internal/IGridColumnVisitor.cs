/*
 * Internal visitor with one Visit overload per column type, eleven in all; a new column type needs
 * its own overload here, which every implementer must then provide.
 */
namespace DevExpress.Maui.DataGrid.Internal {
	interface IGridColumnVisitor {
		void Visit(AutoCompleteColumn column);
		void Visit(CheckBoxColumn column);
		void Visit(ComboBoxColumn column);
		void Visit(DateColumn column);
		void Visit(NumberColumn column);
		void Visit(TextColumn column);
		void Visit(MultilineTextColumn column);
		void Visit(TimeColumn column);
		void Visit(ImageColumn column);
		void Visit(PickerColumn column);
		void Visit(TemplateColumn column);
	}
}
