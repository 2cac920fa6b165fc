using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A class that provides the support for the INotifyPropertyChanged interface and implements the SetValue method, which provides change notifications and simplifies property code in the Model-View-ViewModel (MVVM) pattern.
	/// </summary>
	public abstract class BindableFast: INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The property name comes from the calling member.
		/// </summary>
		protected bool SetValue<T>(ref T storage, T value, [CallerMemberName] string propertyName = null) {
			// Equal values, including two nulls, leave storage unchanged, raise nothing and return
			// false.
			if(Equals(storage, value))
				return false;
			storage = value;
			RaisePropertyChanged(propertyName);
			return true;
		}
		protected void RaisePropertyChanged(string propertyName = null) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
