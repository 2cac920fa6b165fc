using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// A data control (collection view, data grid) that shows a filtering form: it gives the form's
    /// template, context, container and appearance.
    /// </summary>
    public interface IFilteringUIFormOwner {
        BindableObject DataControl { get; }
        PickerShowMode PickerShowMode { get; }
        FilteringUIContext FilteringContext { get; }
        DataTemplate FilteringUITemplate { get; }
        INavigation Navigation { get; }
        object BindingContext { get; }
        IPickerContainerActualAppearance ActualAppearance { get; }
        bool RaiseFilteringUIFormShowing(FilteringUIFormViewModel viewModel);
    }
}
