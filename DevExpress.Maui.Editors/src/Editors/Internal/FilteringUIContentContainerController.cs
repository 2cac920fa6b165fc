/*
 * Supplies the settings and content a PickerContainerTracker needs to show a filtering form for a
 * data control, and lets that control open and close the form. Most appearance and placement
 * values come from the IFilteringUIFormOwner or are fixed here. The content is built from the
 * owner's FilteringUITemplate, and a FilteringUIFormViewModel over the data control and its
 * filtering context is created for the tracker. Before display, the container is stored on the
 * view model and the owner's RaiseFilteringUIFormShowing result is returned to the tracker. On
 * close, the form's binding contexts are cleared.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Controls;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal;

class FilteringUIContentContainerController : PickerContainerTracker.IPickerContainerTrackerOwner, IFilteringUIContentContainerController {
    public FilteringUIContentContainerController(IFilteringUIFormOwner formOwner) {
        Owner = formOwner;
        // The owner's DataControl is cast to View, so a non-View control throws here.
        PickerTracker = new PickerContainerTracker(this, (View)formOwner.DataControl) { UseTemplateAsContent = true };
    }

    public bool IsOpened { get { return PickerTracker.IsOpened; } }

    PickerContainerTracker PickerTracker { get; }
    IFilteringUIFormOwner Owner { get; }
    /// <summary>
    /// Casts the view model the tracker obtained from CreatePickerViewModel.
    /// </summary>
    FilteringUIFormViewModel ViewModel { get { return (FilteringUIFormViewModel)PickerTracker.ViewModel; } }

    #region IPickerContainerTrackerOwner

    string PickerContainerTracker.IPickerContainerTrackerOwner.PickerTitle { get { return EditorLocalizer.GetString(EditorStringId.FilteringUIForm_PageTitle); } }
    PickerShowMode PickerContainerTracker.IPickerContainerTrackerOwner.DisplayContainer { get { return Owner.PickerShowMode; } }
    INavigation PickerContainerTracker.IPickerContainerTrackerOwner.Navigation { get { return Owner.Navigation; } }
    /// <summary>
    /// The bottom-sheet state and ratio are fixed at half-expanded and 0.5, and their setters
    /// discard assigned values.
    /// </summary>
    BottomSheetState PickerContainerTracker.IPickerContainerTrackerOwner.PickerBottomSheetState { get { return BottomSheetState.HalfExpanded; } set { } }
    double PickerContainerTracker.IPickerContainerTrackerOwner.PickerBottomSheetHalfExpandedRatio { get { return 0.5; } set { } }
    string PickerContainerTracker.IPickerContainerTrackerOwner.ClearButtonText { get { return EditorLocalizer.GetString(EditorStringId.FormPickerItem_ClearButtonText); } }
    PickerPageButtonPosition PickerContainerTracker.IPickerContainerTrackerOwner.PickerPageButtonPosition { get { return PickerPageButtonPosition.Bottom; } }
    View PickerContainerTracker.IPickerContainerTrackerOwner.GetPickerTitleView(out bool isSet) {
        isSet = false;
        return null;
    }
    ImageSource PickerContainerTracker.IPickerContainerTrackerOwner.ClearButtonIcon { get { return null; } }
    IPickerContainerActualAppearance PickerContainerTracker.IPickerContainerTrackerOwner.ActualAppearance { get { return Owner.ActualAppearance; } }
    public VisibilityState ClearButtonVisibility { get { return VisibilityState.Always; } }
    public DataTemplate PickerContentTemplate { get { return Owner.FilteringUITemplate; } }
    #endregion

    public void Show() { PickerTracker.Show(); }
    /// <summary>
    /// A lost-focus request while the form is open is refused and returns false. Every other call
    /// closes the tracker and returns true.
    /// </summary>
    public bool Close(bool onLostFocus) {
        if(PickerTracker.IsOpened && onLostFocus) return false;
        PickerTracker.Close();
        return true;
    }

    /// <summary>
    /// Popup mode gets no buttons. Bottom-sheet mode places the OK button at the top and the
    /// remaining modes place it at the bottom. OK runs the view model's CloseCommand, which is null
    /// while there is no view model.
    /// </summary>
    IList<PickerContainerTracker.ButtonInfo> PickerContainerTracker.IPickerContainerTrackerOwner.GetButtonInfos() {
        if(Owner.PickerShowMode == PickerShowMode.Popup)
            return Array.Empty<PickerContainerTracker.ButtonInfo>();
        var buttonMode = Owner.PickerShowMode == PickerShowMode.BottomSheet ? PickerContainerTracker.ButtonInfoBoxMode.Top : PickerContainerTracker.ButtonInfoBoxMode.Bottom;
        return new[] { new PickerContainerTracker.ButtonInfo(EditorLocalizer.GetString(EditorStringId.FormPickerItem_OkButtonText), ViewModel?.CloseCommand, buttonMode), };
    }

    /// <summary>
    /// Clears the binding context on a page and its content, or on any other element used as the
    /// form.
    /// </summary>
    void PickerContainerTracker.IPickerContainerTrackerOwner.OnContainerClose() {
        if(ViewModel.Form is ContentPage page) {
            if(page.Content != null)
                page.Content.BindingContext = null;
            page.BindingContext = null;
        } else
            if(ViewModel.Form is Element element) {
            element.BindingContext = null;
        }
    }

    View PickerContainerTracker.IPickerContainerTrackerOwner.CreateContentLayout() {
        // The template is resolved against the owner's binding context, with the data control as
        // the container, and the created content is cast to View.
        return (View)Owner.FilteringUITemplate.SelectTemplate(Owner.BindingContext, Owner.DataControl).CreateContent();
    }

    View PickerContainerTracker.IPickerContainerTrackerOwner.CreateSearchPanel() {
        return null;
    }

    bool PickerContainerTracker.IPickerContainerTrackerOwner.OnContainerShowing(PickerShowMode displayContainer, object container) {
        // The container is stored on the view model before the owner's showing handler runs, so
        // that handler can reach the form.
        ViewModel.Form = container;
        return Owner.RaiseFilteringUIFormShowing(ViewModel);
    }

    IPickerContentViewModel PickerContainerTracker.IPickerContainerTrackerOwner.CreatePickerViewModel() {
        return new FilteringUIFormViewModel(Owner.DataControl, Owner.FilteringContext, null);
    }
}
