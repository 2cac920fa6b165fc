namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Creates the controller that shows a data control's filtering form; the editors assembly
    /// provides it through DynamicServices.
    /// </summary>
    public interface IDXDisplayContainerService {
        IFilteringUIContentContainerController CreateController(IFilteringUIFormOwner owner);
    }
}
