using System.ComponentModel;
using System.Dynamic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// The view model of a detail form (view, edit or new): the item, its context, and the
	/// delete and close actions, carried out through the form's owner.
	/// </summary>
	public abstract class DetailFormViewModelBase : INotifyPropertyChanged, IDetailFormViewModel {
		protected object item;
		protected IDetailFormOwner detailFormOwner;
		bool isDeleted;
		bool closeOnDelete = true;
		public event PropertyChangedEventHandler PropertyChanged;
		protected DetailFormViewModelBase(object item, object context = null) {
			this.item = item;
			Context = context;
			DeleteCommand = new Command(() => Delete(), () => CanDelete());
		}
		public object Item {
			get => item;
			set => SetPropertyHelper.Set(ref item, value, () => OnPropertyChanged(nameof(Item)));
		}
		public object Context { get; }
		public object DataControlContext => detailFormOwner?.DataControlContext;
		public bool IsDeleted {
			get => isDeleted;
			protected set => SetPropertyHelper.Set(ref isDeleted, value, () => {
				if(value)
					OnDeleted();
				OnPropertyChanged(nameof(IsDeleted));
			});
		}
		/// <summary>
		/// Whether the form closes once its item is deleted.
		/// </summary>
		public bool CloseOnDelete {
			get => closeOnDelete;
			set => SetPropertyHelper.Set(ref closeOnDelete, value, () => OnPropertyChanged(nameof(CloseOnDelete)));
		}
		public Command DeleteCommand { get; }
		/// <summary>
		/// Asks the owner to delete the item; true when it was deleted.
		/// </summary>
		public virtual bool Delete() {
			var deleted = detailFormOwner.Delete(Item, Context);
			if(deleted) {
				IsDeleted = true;
				if(CloseOnDelete)
					Close();
			}
			return deleted;
		}
		public virtual bool CanDelete() => !IsDeleted;
		public virtual void Close() {
			detailFormOwner?.Close();
		}
		protected virtual void OnDeleted() {
			DeleteCommand.ChangeCanExecute();
		}
		protected virtual void OnSetUnboundData(ExpandoObject unboundData) { }
		protected virtual void OnSetParentViewModel(DetailFormViewModelBase parentViewModel) { }
		protected void OnPropertyChanged(string propertyName) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		void IDetailFormViewModel.Initialize(IDetailFormOwner detailFormOwner, ExpandoObject unboundData, DetailFormViewModelBase parentViewModel) {
			this.detailFormOwner = detailFormOwner;
			OnSetUnboundData(unboundData);
			OnSetParentViewModel(parentViewModel);
		}
	}
}
