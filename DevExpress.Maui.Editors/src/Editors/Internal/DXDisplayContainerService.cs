/*
 * Supplies two factories, one for filtering UI content controllers and one for CRUD detail form
 * pages, and installs them into DynamicServices from the static constructor of
 * DynamicServiceRegistrar.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
namespace DevExpress.Maui.Editors.Internal {
  internal class DXDisplayContainerService : IDXDisplayContainerService {
public IFilteringUIContentContainerController CreateController(IFilteringUIFormOwner owner) {
  return new FilteringUIContentContainerController(owner);
    }
  }
  internal class CrudDetailFormService : ICrudDetailFormService {
    public IDetailFormPage CreateDetailFormContent(DetailFormType detailFormType) {
      // Edit and New both build a DetailEditFormPage, differing only in isNewItem; any other value
      // falls back to a plain DetailFormPage.
      switch(detailFormType) {
        case DetailFormType.Edit: return new DetailEditFormPage(isNewItem: false);
        case DetailFormType.New: return new DetailEditFormPage(isNewItem: true);
        default: return new DetailFormPage();
      }
    }
  }
  static class DynamicServiceRegistrar {
    /// <summary>
    /// Both assignments run once, when the runtime first initializes this class, which declares no
    /// other members.
    /// </summary>
    static DynamicServiceRegistrar() {
      DynamicServices.ContainerService = new DXDisplayContainerService();
      DynamicServices.CrudDetailFormService = new CrudDetailFormService();
    }
  }
}
