/*
 * A detail form's view model gets its owner, unbound data and parent.
 */
using System.Dynamic;

namespace DevExpress.Maui.Core.Internal {
	public interface IDetailFormViewModel {
		void Initialize(IDetailFormOwner detailFormOwner, ExpandoObject unboundData, DetailFormViewModelBase parentViewModel);
	}
}
