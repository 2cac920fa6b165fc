using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// An object that passes its binding context on to a child object; told when the child is
	/// replaced.
	/// </summary>
	public interface IBindingContextParent {
		void ChildChanged(BindableObject oldObj, BindableObject newObj);
	}
}
