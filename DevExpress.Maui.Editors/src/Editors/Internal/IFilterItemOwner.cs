/*
 * A public interface with internal members, so only this assembly can implement or call them.
 */
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
	public interface IFilterItemOwner {
		internal void OnFilterModelSet(FilterModelBase model);
		internal FilterModelBase CreateFilterModel(FilterModelClient client);
	}
}
