/*
 * Displays a picker's content in one of three containers, chosen by the owner's DisplayContainer:
 * a page pushed onto navigation, a popup, or a bottom sheet. When the container goes away, the
 * picker state is torn down. Show gets a view model from the owner and builds the content through
 * CreateMainContent. The matching Show method then configures the container, asks the owner
 * through OnContainerShowing whether it may open, and displays it. Closing happens in two stages:
 * CloseDropDownContainerAsync only dismisses the container, and the container's own events then
 * call OnContainerClose. OnContainerClose unhooks handlers, recycles footer buttons, refocuses the
 * owner view, notifies the owner and detaches the view model.
 */
namespace DevExpress.Maui.Editors.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Internals;

internal class PickerContainerTracker {
    /// <summary>
    /// Used as the popup margin along the display's short side and as the popup title label's
    /// margins; the literal 40 in SetPopupContentRestriction equals two of these margins.
    /// </summary>
    const double PopupHorizontalMargin = 20d;

    /// <summary>
    /// Runs once per type, before the first instance or static member is used.
    /// </summary>
    static PickerContainerTracker() {
        SafeKeyboardPlatformTracker.Init();
    }
    /// <summary>
    /// The owner view is held only weakly, so OwnerView yields null once the view has been
    /// collected.
    /// </summary>
    public PickerContainerTracker(IPickerContainerTrackerOwner owner, View ownerView) {
        Owner = owner;
        this.ownerViewRef = new WeakReference(ownerView);
    }

    public bool IsOpened { get; set; }

    public DevExpress.Maui.Core.Internal.IPickerContentViewModel ViewModel { get; private set; }
    public bool UseTemplateAsContent { get; set; }
    IPickerContainerTrackerOwner Owner { get; }
    View OwnerView => this.ownerViewRef?.Target as View;
    /// <summary>
    /// Index of the clear item in the page toolbar, captured after the page is built; -1 makes
    /// UpdateToolbarItems do nothing.
    /// </summary>
    int ToolbarPosition { get; set;} = -1;
    /// <summary>
    /// Buttons freed by OnContainerClose wait here for reuse by the next CreateButtonsPanel call.
    /// </summary>
    Stack<DXButton> ButtonsPool { get; } = new Stack<DXButton>();
    /// <summary>
    /// Every button placed in the current footer, so OnContainerClose can strip its command and
    /// handler and return it to ButtonsPool.
    /// </summary>
    Stack<DXButton> UsedButtonsPool { get; } = new Stack<DXButton>();
    List<ToolbarItem> ToolbarItems { get; } = new List<ToolbarItem>();
    PickerShowMode DisplayContainer => Owner.DisplayContainer;
    ContentPage CurrentPage { get; set; }
    Page CurrentParentPage { get; set; }
    DXPopup CurrentPopup { get; set; }
    BottomSheet CurrentBottomSheet { get; set; }
    ToolbarItem ToolbarClearButton { get; set; }
    IDisposable OrientationChangedHandle { get; set; }
    /// <summary>
    /// Show is ignored while the picker is already open, while the owner view is being refocused
    /// after a close, and while a page pop is running. IsOpened is set before any content is built.
    /// If the owner vetoes showing, OnContainerClose undoes the view model attach and resets
    /// IsOpened.
    /// </summary>
    public void Show() {
        if(IsOpened || inSelfFocusing || isInPageNavigation)
            return;
        IsOpened = true;

        ViewModel = Owner.CreatePickerViewModel();
        ViewModel?.Attach();
        SubscribeViewModelEvents(ViewModel);

        var showed = true;
        switch(DisplayContainer) {
            case PickerShowMode.Page:
            showed = ShowPage(CreateMainContent);
            break;
            case PickerShowMode.Popup:
            showed = ShowPopup(CreateMainContent);
            break;
            case PickerShowMode.BottomSheet:
            showed = ShowBottomSheet(CreateMainContent);
            break;
        }
        if(!showed) {
            OnContainerClose();
            return;
        }
    }

    public void Close() {
        CloseDropDownContainer();
    }
    public void Update() {
    }
    /// <summary>
    /// Inserts or removes the clear item so that it matches the clear command's state. A null view
    /// model or a null command counts as clearable, because null != false is true. The item goes
    /// back at its captured index, so it keeps its place among the title buttons.
    /// </summary>
    public void UpdateToolbarItems() {
        if(CurrentPage == null)
            return;
        if(ToolbarPosition == -1)
            return;
        var needClear = this.ViewModel?.ClearSelectionCommand?.CanExecute(null) != false;
        var hasClear = CurrentPage.ToolbarItems.IndexOf(ToolbarClearButton) != -1;
        if(needClear && !hasClear) {
            CurrentPage.ToolbarItems.Insert(ToolbarPosition, ToolbarClearButton);
        } else if(!needClear && hasClear) {
            CurrentPage.ToolbarItems.Remove(ToolbarClearButton);
        }
    }
    /// <summary>
    /// CanExecuteChanged drives the toolbar clear item, and the CloseCommand handed to the view
    /// model lets its content close the container.
    /// </summary>
    void SubscribeViewModelEvents(DevExpress.Maui.Core.Internal.IPickerContentViewModel viewModel) {
        if(viewModel == null)
            return;
        if(viewModel.ClearSelectionCommand != null)
            viewModel.ClearSelectionCommand.CanExecuteChanged += ClearSelectionCommandStateChanged;
        viewModel.CloseCommand = new Command(CloseDropDownContainer);
    }
    /// <summary>
    /// Mirrors SubscribeViewModelEvents and clears CloseCommand, so a detached view model can no
    /// longer close this tracker's container.
    /// </summary>
    void UnsubscribeViewModelEvents(DevExpress.Maui.Core.Internal.IPickerContentViewModel viewModel) {
        if(viewModel == null)
            return;
        if(viewModel.ClearSelectionCommand != null)
            viewModel.ClearSelectionCommand.CanExecuteChanged -= ClearSelectionCommandStateChanged;
        viewModel.CloseCommand = null;
    }
    void ClearSelectionCommandStateChanged(object sender, EventArgs e) {
        UpdateToolbarItems();
    }
    /// <summary>
    /// A ContentPage supplied by the template is used as it is, with no title, appearance or
    /// toolbar setup. Any other content is put into a page this method builds. That content is
    /// assigned only if the page has no content yet. Returns false, before any handler is attached
    /// or anything is pushed, when the owner vetoes.
    /// </summary>
    bool ShowPage(Func<object> createContent) {
        var content = createContent.Invoke();
        var createNew = false;
        if(content is ContentPage typedPage) {
            CurrentPage = typedPage;
        } else {
            createNew = true;
            if (CurrentPage == null)
                CurrentPage = new ContentPage();
            CurrentPage.Title = Owner.PickerTitle;
            if(Owner.ActualAppearance.PickerTitleColor != null)
                Shell.SetTitleColor(CurrentPage, Owner.ActualAppearance.PickerTitleColor);
            var titleView = Owner.GetPickerTitleView(out var isSet);
            if(isSet) {
                // The title view is set for both Shell and NavigationPage hosts, so it appears
                // under either kind of navigation.
                Shell.SetTitleView(CurrentPage, titleView);
                NavigationPage.SetTitleView(CurrentPage, titleView);
            }
            ApplyAppearance(CurrentPage);
            if(CurrentPage.Content == null)
                CurrentPage.Content = (View)content;
        }
        CurrentPage.BindingContext = ViewModel;

        if(createNew) {
            ToolbarClearButton = CreateClearToolbarItem();
            if(ToolbarClearButton != null)
                CurrentPage.ToolbarItems.Add(ToolbarClearButton);
            // In title mode, only buttons that have an icon become toolbar items; the rest are
            // dropped, and CreateDefaultMainContent leaves them out of the footer too.
            if(Owner.PickerPageButtonPosition == PickerPageButtonPosition.Title) {
                var list = Owner.GetButtonInfos();
                if(list != null) {
                    foreach(var info in list) {
                        if(info.Icon == null)
                            continue;
                        var item = CreateToolbarItem(info);
                        this.ToolbarItems.Add(item);
                        CurrentPage.ToolbarItems.Add(item);
                    }
                }
            }
        }

        if(!OnContainerShowing(CurrentPage)) {
            return false;
        }

        // Captured after all toolbar items are added. UpdateToolbarItems may then remove the clear
        // item at once if its command cannot execute.
        ToolbarPosition = CurrentPage.ToolbarItems.IndexOf(ToolbarClearButton);
        UpdateToolbarItems();

        CurrentPage.NavigatedFrom += OnNavigateFromDropDownPage;
        // The page on top of the stack before the push becomes the parent. Its Appearing event
        // fires when the picker page is popped back off, and that triggers cleanup.
        if(Owner.Navigation != null && Owner.Navigation.NavigationStack.Count > 0) {
            CurrentParentPage = Owner.Navigation.NavigationStack[Owner.Navigation.NavigationStack.Count - 1];
            if(CurrentParentPage != null)
                CurrentParentPage.Appearing += OnParentPageAppearing;
        }
        // The push comes last, so every handler is attached before the page can navigate.
        Owner.Navigation?.PushAsyncDX(CurrentPage, true);
        return true;
    }
    ToolbarItem CreateToolbarItem(ButtonInfo buttonInfo) {
        ToolbarItem item = new ToolbarItem();
        item.Text = buttonInfo.Text;
        item.Command = buttonInfo.Command;
        item.IconImageSource = buttonInfo.Icon;
        return item;
    }
    /// <summary>
    /// Mirrors ShowPage for popups. A template-supplied DXPopup is used without scrim, margin or
    /// content setup. Size limits, the orientation handle and the Opened and Closed handlers are
    /// applied only after the owner allows showing.
    /// </summary>
    bool ShowPopup(Func<object> createContent) {
        var content = createContent.Invoke();

        if(content is DXPopup typedPopup) {
            CurrentPopup = typedPopup;
        } else {
            if (CurrentPopup == null)
                CurrentPopup = new DXPopup();
            CurrentPopup.CloseOnScrimTap = true;
            ApplyAppearance(CurrentPopup);
            if(CurrentPopup.Content == null) {
                CurrentPopup.Content = (View)content;
            }
        }
        CurrentPopup.BindingContext = ViewModel;


        if(!OnContainerShowing(CurrentPopup)) {
            return false;
        }

        SetPopupContentRestriction(CurrentPopup.Content);
        // The returned handle is kept so that OnContainerClose can dispose it. An orientation
        // change closes the popup rather than resizing it.
        OrientationChangedHandle = ON.OrientationChanged(this, OnOrientationChanged);
        CurrentPopup.Opened += OnPopupOpened;
        CurrentPopup.Closed += OnPopupClosed;
        CurrentPopup.Show(OwnerView);
        return true;
    }
    /// <summary>
    /// Mirrors ShowPage for bottom sheets. The half-expanded ratio and appearance are applied only
    /// to a sheet built here, not to one supplied by the template. StateChanged is hooked after
    /// Show is called, and a later Closed state runs cleanup.
    /// </summary>
    bool ShowBottomSheet(Func<object> createContent) {
        var content = createContent.Invoke();

        if(content is BottomSheet typedBottomSheet) {
            CurrentBottomSheet = typedBottomSheet;
        } else {
            if (CurrentBottomSheet == null)
                CurrentBottomSheet = new BottomSheet();
            ApplyAppearance(CurrentBottomSheet);
            if(CurrentBottomSheet.Content == null) {
                CurrentBottomSheet.Content = (View)content;
            }
            CurrentBottomSheet.HalfExpandedRatio = Owner.PickerBottomSheetHalfExpandedRatio;
        }
        CurrentBottomSheet.BindingContext = ViewModel;


        if(!OnContainerShowing(CurrentBottomSheet)) {
            return false;
        }

        CurrentBottomSheet.Show(Owner.PickerBottomSheetState, OwnerView);
        CurrentBottomSheet.StateChanged += OnBottomSheetStateChanged;
        return true;
    }
    /// <summary>
    /// An async void wrapper so that closing can serve as a Command action and as an event handler.
    /// </summary>
    async void CloseDropDownContainer() {
        await CloseDropDownContainerAsync();
    }
    /// <summary>
    /// Only dismisses the container; cleanup comes from the container's events. isInPageNavigation
    /// stays true during the page pop, so focus changes during the pop cannot reopen the picker.
    /// </summary>
    internal async Task CloseDropDownContainerAsync() {
        if(CurrentPage != null) {
            isInPageNavigation = true;
            await CurrentPage?.Navigation?.PopAsyncDX(true);
            isInPageNavigation = false;
        }
        if(CurrentPopup != null) {
            CurrentPopup.IsOpen = false;
        }
        if(CurrentBottomSheet != null)
            await CurrentBottomSheet.CloseAsync();
    }
    /// <summary>
    /// Order matters here. Toolbar items are detached from the page before the collections are
    /// cleared. The layout to deconstruct is taken from whichever container is open. The owner is
    /// notified before the view model is unsubscribed and detached, and IsOpened is reset last.
    /// </summary>
    protected virtual void OnContainerClose() {
        PickerContainerContentLayout containerContentLayout = null;
        if(CurrentPage != null) {
            CurrentPage.NavigatedFrom -= OnNavigateFromDropDownPage;
            foreach(var item in CurrentPage.ToolbarItems) {
                item.Parent = null;
                item.SetValue(NameScope.NameScopeProperty, null);
                item.Command = null;
            }
            this.ToolbarItems.Clear();
            CurrentPage.ToolbarItems.Clear();
            // Focus is dispatched to run later, with inSelfFocusing set, so that Show ignores the
            // focus change this causes.
            OwnerView.Dispatcher.Dispatch(() => {
                this.inSelfFocusing = true;
                try {
                    OwnerView.Focus();
                } finally {
                    this.inSelfFocusing = false;
                }
            });
            CurrentPage.BindingContext = null;
            if(CurrentPage.Content != null)
                CurrentPage.Content.BindingContext = null;
            containerContentLayout = CurrentPage?.Content as PickerContainerContentLayout;
            CurrentPage = null;
        }
        if(CurrentParentPage != null) {
            CurrentParentPage.Appearing -= OnParentPageAppearing;
            CurrentParentPage = null;
        }
        if(CurrentPopup != null) {
            CurrentPopup.Opened -= OnPopupOpened;
            CurrentPopup.Closed -= OnPopupClosed;
            if(OrientationChangedHandle != null) {
                OrientationChangedHandle.Dispose();
                OrientationChangedHandle = null;
            }
            containerContentLayout = CurrentPopup?.Content as PickerContainerContentLayout;
            // The disposer is created while CurrentPopup still refers to the popup.
            // DisposePopupOrDefer then decides whether the popup is disposed now or later.
            var deferredDisposer = new PopupDeferredDisposer(CurrentPopup);
            OwnerView?.RemoveLogicalChild(CurrentPopup);
            CurrentPopup = null;
            deferredDisposer.DisposePopupOrDefer();
        }
        if(CurrentBottomSheet != null) {
            OwnerView?.RemoveLogicalChild(CurrentBottomSheet);
            OwnerView.Dispatcher.Dispatch(() => {
                this.inSelfFocusing = true;
                try {
                    OwnerView?.Focus();
                } finally {
                    this.inSelfFocusing = false;
                }
            });
            CurrentBottomSheet.StateChanged -= OnBottomSheetStateChanged;
            containerContentLayout = CurrentBottomSheet?.Content as PickerContainerContentLayout;
            CurrentBottomSheet = null;
        }
        // Buttons lose their command and platform handler before being pooled, so a reused button
        // keeps nothing from the previous session.
        while(UsedButtonsPool.Count > 0) {
            var btn = UsedButtonsPool.Pop();
            btn.Command = null;
            btn.Handler?.DisconnectHandler();
            this.ButtonsPool.Push(btn);
        }
        containerContentLayout?.DeconstructView();
        Owner.OnContainerClose();
        UnsubscribeViewModelEvents(ViewModel);
        ViewModel?.Detach();
        ViewModel = null;
        IsOpened = false;
    }
    bool OnContainerShowing(object container) {
        return Owner.OnContainerShowing(DisplayContainer, container);
    }
    void ApplyAppearance(ContentPage page) {
        page.BackgroundColor = Owner.ActualAppearance.PickerPageBackgroundColor;
    }
    void ApplyAppearance(DXPopup popup) {
        popup.AllowScrim = true;
        popup.BackgroundColor = Owner.ActualAppearance.PickerPopupBackgroundColor;

        // In portrait, where width is less than height, the popup gets 20 units of left and right
        // margin. In landscape it gets top and bottom margin instead.
        var displayInfo = DeviceDisplay.Current.MainDisplayInfo;
        if(displayInfo.Width < displayInfo.Height)
            popup.Margin = new Thickness(PopupHorizontalMargin, 0);
        else
            popup.Margin = new Thickness(0, PopupHorizontalMargin);
    }
    /// <summary>
    /// The size is converted from pixels to device-independent units. For example, a 1080x2340
    /// display at density 3 is 360 units wide, so WidthRequest becomes 320 and MaximumHeightRequest
    /// becomes 2340/2/3 = 390. In landscape, only the width is capped, at half the display.
    /// </summary>
    void SetPopupContentRestriction(VisualElement content) {
        if(content == null) return;
        var displayInfo = DeviceDisplay.Current.MainDisplayInfo;
        if(displayInfo.Width < displayInfo.Height) {
            var width = displayInfo.Width / displayInfo.Density;
            content.WidthRequest = width - 40;
            content.MaximumHeightRequest = displayInfo.Height / 2 / displayInfo.Density;
        } else {
            content.MaximumWidthRequest = displayInfo.Width / 2 / displayInfo.Density;
        }
    }
    void ApplyAppearance(BottomSheet bottomSheet) {
        bottomSheet.BackgroundColor = Owner.ActualAppearance.PickerBottomSheetBackgroundColor;
    }
    /// <summary>
    /// NavigatedFrom also fires when another page is pushed over the picker page. Cleanup is
    /// skipped while DXIndexOf still finds CurrentPage in the navigation stack or the modal stack.
    /// </summary>
    void OnNavigateFromDropDownPage(object sender, NavigatedFromEventArgs e) {
        if(Owner.Navigation.NavigationStack.DXIndexOf(CurrentPage) >= 0
            || CurrentPage.Navigation.ModalStack.DXIndexOf(CurrentPage) >= 0)
            return;
        OnContainerClose();
    }
    /// <summary>
    /// The parent unhooks itself before cleanup, because OnContainerClose has already cleared
    /// CurrentParentPage by the time this handler can run again.
    /// </summary>
    void OnParentPageAppearing(object sender, EventArgs e) {
        var parentPage = sender as Page;
        if(CurrentPage != null && parentPage == CurrentPage)
            return;
        if(parentPage != null)
            parentPage.Appearing -= OnParentPageAppearing;
        OnContainerClose();
    }
    /// <summary>
    /// Once the popup is open, its layout is fixed, so later content changes do not reposition it.
    /// </summary>
    void OnPopupOpened(object sender, EventArgs e) {
        ((DXPopup)sender).IsLayoutFixed = true;
    }
    void OnPopupClosed(object sender, EventArgs e) {
        OnContainerClose();
    }
    void OnOrientationChanged(PickerContainerTracker obj) {
        CloseDropDownContainer();
    }
    /// <summary>
    /// Only the Closed state ends the session; other states, such as expanding or collapsing, are
    /// ignored.
    /// </summary>
    void OnBottomSheetStateChanged(object sender, ValueChangedEventArgs<BottomSheetState> e) {
        if(e.NewValue == BottomSheetState.Closed) {
            OnContainerClose();
        }
    }
    /// <summary>
    /// Returns null when there is no page or the clear button is Hidden. In that case
    /// ToolbarPosition stays -1 and the clear item is never toggled.
    /// </summary>
    ToolbarItem CreateClearToolbarItem() {
        if(CurrentPage == null || Owner.ClearButtonVisibility == VisibilityState.Hidden)
            return null;
        ToolbarItem clearItem = new ToolbarItem();
        clearItem.Text = GetActualClearButtonText();
        clearItem.IconImageSource = Owner.ClearButtonIcon;
        clearItem.Command = ViewModel?.ClearSelectionCommand;
        return clearItem;
    }
    /// <summary>
    /// A null or empty owner text falls back to the localized default caption.
    /// </summary>
    string GetActualClearButtonText() {
        if(string.IsNullOrEmpty(Owner.ClearButtonText))
            return EditorLocalizer.GetString(EditorStringId.FormPickerItem_ClearButtonText);
        return Owner.ClearButtonText;
    }
    /// <summary>
    /// With no selected template, the owner's content layout is wrapped in the default container
    /// layout. A template that produces a whole container is returned as it is. Other templated
    /// content is returned directly when UseTemplateAsContent is false, and is wrapped in the
    /// default layout with header and footer when it is true. Non-container template content is
    /// cast to View.
    /// </summary>
    protected virtual object CreateMainContent() {
        var template = Owner.PickerContentTemplate.SelectTemplate(ViewModel, OwnerView);
        if(template == null)
            return CreateDefaultMainContent(Owner.CreateContentLayout());
        var content = template.CreateContent();
        if(content is ContentPage || content is DXPopup || content is BottomSheet)
            return content;
        if(!this.UseTemplateAsContent)
            return content;
        return CreateDefaultMainContent((View)content);
    }
    /// <summary>
    /// The search panel becomes the header and the buttons become the footer. Footer buttons are
    /// left out in page mode with title buttons, because ShowPage puts them in the toolbar.
    /// </summary>
    PickerContainerContentLayout CreateDefaultMainContent(View content) {
        var headerView = Owner.CreateSearchPanel();
        IList<ButtonInfo> buttons = DisplayContainer == PickerShowMode.Page && Owner.PickerPageButtonPosition == PickerPageButtonPosition.Title
            ? null : Owner.GetButtonInfos();
        var footerView = CreateButtonsPanel(buttons);
        PickerContainerContentLayout containerContentLayout = new PickerContainerContentLayout();
        if(headerView != null)
            headerView.VerticalOptions = LayoutOptions.Start;
        // Only popups get an in-content title. The owner's title view is disconnected from its
        // handler before being reparented. Without an owner title view, the title is a generated
        // label, which is null when PickerTitle is empty.
        if(Owner.DisplayContainer == PickerShowMode.Popup) {
            var titleView = Owner.GetPickerTitleView(out var isSet);
            titleView?.Handler?.DisconnectHandler();
            containerContentLayout.TitleView = isSet ? titleView : CreateTitleView(Owner.PickerTitle, Owner.DisplayContainer);
        }
        containerContentLayout.Content = content;
        containerContentLayout.Header = headerView;
        containerContentLayout.Footer = footerView;
        // In a popup, the layout always gets 25 units of top padding, and it also gets 25 at the
        // bottom when there is no footer.
        if(DisplayContainer == PickerShowMode.Popup)
            if(footerView != null) {
                containerContentLayout.Padding = new Thickness(0, 25, 0, 0);
            } else {
                containerContentLayout.Padding = new Thickness(0, 25);
            }
        return containerContentLayout;
    }
    /// <summary>
    /// Returns null unless the container is a popup and the title is non-empty. The label sits
    /// left-aligned with 20 units of left and bottom margin.
    /// </summary>
    Microsoft.Maui.Controls.Label CreateTitleView(string pickerTitle, PickerShowMode displayContainer) {
        if(displayContainer != PickerShowMode.Popup || string.IsNullOrEmpty(pickerTitle))
            return null;
        return new Microsoft.Maui.Controls.Label() {
            Margin = new Thickness(PopupHorizontalMargin, 0, 0, PopupHorizontalMargin),
            Text = pickerTitle,
            FontSize = 24,
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            TextColor = Owner.ActualAppearance.PickerTitleColor
        };
    }
    /// <summary>
    /// Returns null for a null or empty list. In popups, buttons sit in auto-width columns with no
    /// spacing, aligned to the end. Elsewhere, star columns 12 units apart share the full width.
    /// </summary>
    protected View CreateButtonsPanel(IList<ButtonInfo> buttons) {
        if(buttons == null || buttons.Count == 0)
            return null;
        var isBoxModeNone = DisplayContainer == PickerShowMode.Popup;
        var grid = new Grid() {
            ColumnSpacing = isBoxModeNone ? 0 : 12,
            RowSpacing = 0,
            Padding = isBoxModeNone ? Owner.ActualAppearance.ButtonPanelBoxModeNonePadding : Owner.ActualAppearance.ButtonPanelPadding,
            Margin = new Thickness(0),
            HorizontalOptions = isBoxModeNone ? LayoutOptions.End : LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        GridLength width = isBoxModeNone ? GridLength.Auto : GridLength.Star;


        // The list is walked backward, and each button goes to column Count-1-i, so list order is
        // reversed on screen. With three buttons, buttons[2] lands in column 0 and buttons[0] in
        // column 2.
        for(int i = buttons.Count - 1; i >= 0; i--) {
            var info = buttons[i];
            var button = this.ButtonsPool.IsNullOrEmpty() ? new DXButton() : this.ButtonsPool.Pop();
            // Default equals None, so it also maps to a tool button; values other than None, Fill
            // and Outline map to Accent.
            button.ButtonType = info.BoxMode switch {
                ButtonInfoBoxMode.None => DXButtonType.ToolButton,
                ButtonInfoBoxMode.Outline => DXButtonType.Outlined,
                ButtonInfoBoxMode.Fill => DXButtonType.Filled,
                _ => DXButtonType.Accent,
            };
            this.UsedButtonsPool.Push(button);
            button.Command = info.Command;
            button.Content = info.Text;
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = width });
            grid.Add(button, buttons.Count - 1 - i, 0);
        }
        return grid;
    }
    internal enum ButtonInfoBoxMode { None, Fill, Outline, Default = None, Top, Bottom, Start, End, Center, CentralizedFirst }
    /// <summary>
    /// Describes one picker button. Text, command and box mode are fixed at construction, and Icon
    /// decides whether the button can appear in the page title toolbar.
    /// </summary>
    internal class ButtonInfo {
        public ButtonInfo(string text, ICommand command, ButtonInfoBoxMode boxMode = ButtonInfoBoxMode.None) {
            Text = text;
            Command = command;
            BoxMode = boxMode;
        }
        public string Text { get; }
        public ICommand Command { get; }
        public ButtonInfoBoxMode BoxMode { get; }
        public ImageSource Icon { get; set; }
        public Color IconColor { get; set; }
    }
    /// <summary>
    /// The owner supplies titles, appearance, templates and buttons. OnContainerShowing can veto a
    /// container by returning false, and OnContainerClose is called during cleanup before the view
    /// model is detached.
    /// </summary>
    public interface IPickerContainerTrackerOwner {
        string PickerTitle { get; }
        INavigation Navigation { get; }
        PickerShowMode DisplayContainer { get; }
        string ClearButtonText { get; }
        IPickerContainerActualAppearance ActualAppearance { get; }
        VisibilityState ClearButtonVisibility { get; }
        DataTemplate PickerContentTemplate { get; }
        ImageSource ClearButtonIcon { get; }
        PickerPageButtonPosition PickerPageButtonPosition { get; }
        View GetPickerTitleView(out bool isSet);
        BottomSheetState PickerBottomSheetState { get; set; }
        double PickerBottomSheetHalfExpandedRatio { get; set; }
        IList<ButtonInfo> GetButtonInfos();
        void OnContainerClose();
        bool OnContainerShowing(PickerShowMode displayContainer, object container);
        View CreateContentLayout();
        View CreateSearchPanel();
        DevExpress.Maui.Core.Internal.IPickerContentViewModel CreatePickerViewModel();
    }
    /// <summary>
    /// True only while the dispatched refocus of the owner view runs, so Show ignores focus events
    /// raised by the tracker itself.
    /// </summary>
    bool inSelfFocusing;
    /// <summary>
    /// True while CloseDropDownContainerAsync is popping the picker page, and blocks Show for that
    /// time.
    /// </summary>
    bool isInPageNavigation;
    WeakReference ownerViewRef;
}
