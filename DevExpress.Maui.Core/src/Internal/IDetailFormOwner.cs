namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The data control side of a detail form: it opens the edit form, saves or deletes the item
	/// and closes the form.
	/// </summary>
	public interface IDetailFormOwner {
		Microsoft.Maui.Controls.BindableObject DataControl { get; }
		object DataControlContext { get; }
		void ShowEditForm(bool animated, DetailFormViewModelBase parentViewModel);
		void Close();
		bool Save(object editItem, object context, bool isNew);
		bool Delete(object editItem, object context);
	}
}
