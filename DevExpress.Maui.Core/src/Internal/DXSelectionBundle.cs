/*
 * Immutable index, item and value triple; index -1 marks the empty selection, which the
 * parameterless constructor produces.
 */
namespace DevExpress.Maui.Core.Internal {
	public readonly record struct DXSelectionBundle(int SelectedIndex, object SelectedItem, object SelectedValue) {
		public DXSelectionBundle() : this(-1, null, null) {  }
		public static readonly DXSelectionBundle Empty = new DXSelectionBundle();
		public bool IsEmpty { get { return SelectedIndex == -1; } }
	}
}
