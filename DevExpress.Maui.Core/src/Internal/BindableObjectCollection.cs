using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// An observable list of bindable objects that XAML can fill.
	/// </summary>
	public class BindableObjectCollection<T> : ObservableCollection<T> where T : BindableObject {
		public BindableObjectCollection() { }
	}
}
