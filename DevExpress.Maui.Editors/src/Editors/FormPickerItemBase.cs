/*
 * Forms the shared base for form items that open a picker: a row in the form that shows the
 * current choice and opens a page or bottom sheet when tapped. The constructor creates a
 * PickerContainerTracker with this item as its owner and wires the Show, Clear and Close commands
 * to it. The tracker calls back through IPickerContainerTrackerOwner for the content template,
 * view model, button list, content and search layouts and title view, and before showing it lets
 * PickerShowing handlers cancel. Selection changes, container close and clear-button property
 * changes all go through UpdateItemClearButton. That method uses ButtonsPanel, which
 * CreateDefaultView creates.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using static DevExpress.Maui.Editors.Internal.PickerContainerTracker;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace DevExpress.Maui.Editors {
    [ContentProperty("")]
    public abstract class FormPickerItemBase : FormItemBase, IPickerContainerTrackerOwner {
        /// <summary>
        /// Nullable bool with a default of true; the base class reads it through
        /// AllowTapVirtualProperty rather than through a property of its own.
        /// </summary>
        public static readonly BindableProperty AllowTapProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, bool?>(nameof(AllowTap), true);

        public static readonly BindableProperty ShowArrowProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, bool>(nameof(ShowArrow), true);

        public static readonly BindableProperty PickerShowModeProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, PickerShowMode>(nameof(PickerShowMode), PickerShowMode.Page);

        public static readonly BindableProperty PickerItemTextColorProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Color>(nameof(PickerItemTextColor), null);

        public static readonly BindableProperty PickerSelectedItemBackgroundColorProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Color>(nameof(PickerSelectedItemBackgroundColor), null);

        public static readonly BindableProperty PickerSelectedItemTextColorProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Color>(nameof(PickerSelectedItemTextColor), null);

        /// <summary>
        /// The font size and padding defaults are -1 rather than zero or an empty thickness.
        /// </summary>
        public static readonly BindableProperty PickerItemFontSizeProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, double>(nameof(PickerItemFontSize), -1);

        public static readonly BindableProperty PickerItemPaddingProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Thickness>(nameof(PickerItemPadding), new Thickness(-1));

        public static readonly BindableProperty PickerItemFontAttributesProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, FontAttributes>(nameof(PickerItemFontAttributes), FontAttributes.None);

        public static readonly BindableProperty PickerItemFontFamilyProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, string>(nameof(PickerItemFontFamily), null);

        public static readonly BindableProperty PickerSelectedItemTemplateProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, DataTemplate>(nameof(PickerSelectedItemTemplate), null);

        /// <summary>
        /// Points to the same BindableProperty instance as PickerSelectedItemTemplateProperty, so
        /// both names read and write one stored value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use PickerSelectedItemTemplate instead. This member is obsolete since v23.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty SelectedItemTemplateProperty = PickerSelectedItemTemplateProperty;

        /// <summary>
        /// Reuses properties declared by the template connectors, so the values are stored under
        /// properties defined outside this class.
        /// </summary>
        public static readonly BindableProperty ContentTemplateProperty =
            FormItemBase.ContentTemplateConnector.ContentTemplateProperty;

        public static readonly BindableProperty InlineContentTemplateProperty =
            InlineContentTemplateConnector.InlineContentTemplateProperty;

        /// <summary>
        /// The default binding mode is OneWayToSource, so a binding on PickerTitle with no explicit
        /// mode pushes the item's value to the source instead of reading from it. PickerTitleView
        /// below behaves the same way.
        /// </summary>
        public static readonly BindableProperty PickerTitleProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, string>(nameof(PickerTitle), null, BindingMode.OneWayToSource);

        public static readonly BindableProperty PickerTitleViewProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, View>(nameof(PickerTitleView), null, BindingMode.OneWayToSource);

        public static readonly BindableProperty ClearButtonTextProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, string>(nameof(ClearButtonText), null);

        public static readonly BindableProperty PickerBackgroundColorProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Color>(nameof(PickerBackgroundColor), Microsoft.Maui.Graphics.Colors.Transparent);

        public static readonly BindableProperty PickerTitleColorProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Color>(nameof(PickerTitleColor), null);

        /// <summary>
        /// Defaults to Hidden and a 0.5 half-expanded ratio; these apply when PickerShowMode
        /// selects a bottom sheet instead of the default Page.
        /// </summary>
        public static readonly BindableProperty PickerBottomSheetStateProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, BottomSheetState>(nameof(PickerBottomSheetState), BottomSheetState.Hidden);

        public static readonly BindableProperty PickerBottomSheetHalfExpandedRatioProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, double>(nameof(PickerBottomSheetHalfExpandedRatio), 0.5);

        public static readonly BindableProperty PickerPageButtonPositionProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, PickerPageButtonPosition>(nameof(PickerPageButtonPosition), PickerPageButtonPosition.Bottom);

        public static readonly BindableProperty ClearButtonIconColorProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, Color>(nameof(ClearButtonIconColor), null);

        public static readonly BindableProperty ClearButtonIconProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, ImageSource>(nameof(ClearButtonIcon), null);

        public static readonly BindableProperty ApplyButtonIconProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, ImageSource>(nameof(ApplyButtonIcon), null);

        public static readonly BindableProperty CancelButtonIconProperty =
            BindingUtils.Instance.CreateBindableProperty<FormPickerItemBase, ImageSource>(nameof(CancelButtonIcon), null);

        /// <summary>
        /// Used as the clear icon whenever ClearButtonIcon has not been set; a string converts
        /// implicitly to ImageSource where one is expected.
        /// </summary>
        const string DefaultClearButtonIcon = "dxe_clear";

        /// <summary>
        /// Defaults to a FormListPickerItemCommands instance. The constructor then fills in its
        /// Show, Clear and Close commands.
        /// </summary>
        public virtual FormPickerItemBaseCommands Commands { get; } = new FormListPickerItemCommands();

        /// <summary>
        /// With Auto, UpdateItemClearButton shows the clear button only when HasSelection returns
        /// true; Visible forces it on, and any other value hides it.
        /// </summary>
        public abstract VisibilityState ClearButtonVisibility { get; set; }

        /// <summary>
        /// Clear uses HasSelection as its CanExecute, so the clear button is disabled with no
        /// selection. UpdateItemClearButton calls ChangeCanExecute to refresh that state. Show and
        /// Close go straight to the tracker.
        /// </summary>
        protected FormPickerItemBase() {
            ContainerTracker = new PickerContainerTracker(this, this);
            Commands.Show = new Command(ContainerTracker.Show);
            Commands.Clear = new Command(ClearSelection, HasSelection);
            Commands.Close = new Command(ContainerTracker.Close);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use PickerSelectedItemTemplate instead. This member is obsolete since v23.2 and may stop working in upcoming releases.")]
        public DataTemplate SelectedItemTemplate {
            get { return (DataTemplate)GetValue(PickerSelectedItemTemplateProperty); }
            set { SetValue(PickerSelectedItemTemplateProperty, value); }
        }

        public PickerShowMode PickerShowMode {
            get { return (PickerShowMode)GetValue(PickerShowModeProperty); }
            set { SetValue(PickerShowModeProperty, value); }
        }

        public DataTemplate ContentTemplate {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public DataTemplate InlineContentTemplate {
            get { return (DataTemplate)GetValue(InlineContentTemplateProperty); }
            set { SetValue(InlineContentTemplateProperty, value); }
        }

        public Color PickerBackgroundColor {
            get { return (Color)GetValue(PickerBackgroundColorProperty); }
            set { SetValue(PickerBackgroundColorProperty, value); }
        }

        public Color PickerTitleColor {
            get { return (Color)GetValue(PickerTitleColorProperty); }
            set { SetValue(PickerTitleColorProperty, value); }
        }

        public Color PickerItemTextColor {
            get { return (Color)GetValue(PickerItemTextColorProperty); }
            set { SetValue(PickerItemTextColorProperty, value); }
        }

        public Color PickerSelectedItemBackgroundColor {
            get { return (Color)GetValue(PickerSelectedItemBackgroundColorProperty); }
            set { SetValue(PickerSelectedItemBackgroundColorProperty, value); }
        }

        public Color PickerSelectedItemTextColor {
            get { return (Color)GetValue(PickerSelectedItemTextColorProperty); }
            set { SetValue(PickerSelectedItemTextColorProperty, value); }
        }

        public Thickness PickerItemPadding {
            get { return (Thickness)GetValue(PickerItemPaddingProperty); }
            set { SetValue(PickerItemPaddingProperty, value); }
        }

        public FontAttributes PickerItemFontAttributes {
            get { return (FontAttributes)GetValue(PickerItemFontAttributesProperty); }
            set { SetValue(PickerItemFontAttributesProperty, value); }
        }

        public string PickerItemFontFamily {
            get { return (string)GetValue(PickerItemFontFamilyProperty); }
            set { SetValue(PickerItemFontFamilyProperty, value); }
        }

        public DataTemplate PickerSelectedItemTemplate {
            get { return (DataTemplate)GetValue(PickerSelectedItemTemplateProperty); }
            set { SetValue(PickerSelectedItemTemplateProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double PickerItemFontSize {
            get { return (double)GetValue(PickerItemFontSizeProperty); }
            set { SetValue(PickerItemFontSizeProperty, value); }
        }

        public string PickerTitle {
            get { return (string)GetValue(PickerTitleProperty); }
            set { SetValue(PickerTitleProperty, value); }
        }

        public View PickerTitleView {
            get { return (View)GetValue(PickerTitleViewProperty); }
            set { SetValue(PickerTitleViewProperty, value); }
        }

        public string ClearButtonText {
            get { return (string)GetValue(ClearButtonTextProperty); }
            set { SetValue(ClearButtonTextProperty, value); }
        }

        public Color ClearButtonIconColor {
            get { return (Color)GetValue(ClearButtonIconColorProperty); }
            set { SetValue(ClearButtonIconColorProperty, value); }
        }

        public ImageSource ClearButtonIcon {
            get { return (ImageSource)GetValue(ClearButtonIconProperty); }
            set { SetValue(ClearButtonIconProperty, value); }
        }

        public ImageSource ApplyButtonIcon {
            get { return (ImageSource)GetValue(ApplyButtonIconProperty); }
            set { SetValue(ApplyButtonIconProperty, value); }
        }

        public ImageSource CancelButtonIcon {
            get { return (ImageSource)GetValue(CancelButtonIconProperty); }
            set { SetValue(CancelButtonIconProperty, value); }
        }

        public BottomSheetState PickerBottomSheetState {
            get { return (BottomSheetState)GetValue(PickerBottomSheetStateProperty); }
            set { SetValue(PickerBottomSheetStateProperty, value); }
        }

        public double PickerBottomSheetHalfExpandedRatio {
            get { return (double)GetValue(PickerBottomSheetHalfExpandedRatioProperty); }
            set { SetValue(PickerBottomSheetHalfExpandedRatioProperty, value); }
        }

        public PickerPageButtonPosition PickerPageButtonPosition {
            get { return (PickerPageButtonPosition)GetValue(PickerPageButtonPositionProperty); }
            set { SetValue(PickerPageButtonPositionProperty, value); }
        }

        /// <summary>
        /// Casts the base appearance object, so the base must supply a
        /// FormPickerItemBaseActualAppearance instance or the getter throws InvalidCastException.
        /// </summary>
        public override FormPickerItemBaseActualAppearance ActualAppearance {
            get { return (FormPickerItemBaseActualAppearance)base.ActualAppearance; }
        }

        /// <summary>
        /// Hands the base class this type's AllowTap and ShowArrow properties so its shared logic
        /// reads these values.
        /// </summary>
        protected override BindableProperty AllowTapVirtualProperty { get { return AllowTapProperty; } }
        protected override BindableProperty ShowArrowVirtualProperty { get { return ShowArrowProperty; } }
        protected virtual ICommand ClearEditValueCommand { get; set; }

        internal FormItemButtonsLayout ButtonsPanel { get; set; }

        internal PickerContainerTracker ContainerTracker { get; }

        /// <summary>
        /// The explicit interface members expose item state to the tracker without adding public
        /// API. The display container is PickerShowMode itself, and the content template comes from
        /// the overridable GetPickerContentTemplate.
        /// </summary>
        PickerShowMode IPickerContainerTrackerOwner.DisplayContainer => PickerShowMode;
        IPickerContainerActualAppearance IPickerContainerTrackerOwner.ActualAppearance => ActualAppearance;
        DataTemplate IPickerContainerTrackerOwner.PickerContentTemplate => GetPickerContentTemplate();
        public event EventHandler<PickerShowingEventArgs> PickerShowing;

        /// <summary>
        /// Refreshes the clear button only for the four properties that change its visibility, icon
        /// or text. The refresh depends on notifications raised under exactly these names,
        /// including the abstract ClearButtonVisibility from subclasses.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(ClearButtonVisibility) || propertyName == nameof(ClearButtonIconColor) || propertyName == nameof(ClearButtonIcon) || propertyName == nameof(ClearButtonText))
                UpdateItemClearButton();
        }

        /// <summary>
        /// Subclasses call this after their selection changes so the Auto visibility and the Clear
        /// command's enabled state follow the new selection.
        /// </summary>
        protected virtual void OnSelectionChanged() {
            UpdateItemClearButton();
        }

        /// <summary>
        /// Runs the base tap handling first, then opens the picker through the tracker.
        /// </summary>
        protected override void ProcessTap() {
            base.ProcessTap();
            ContainerTracker.Show();
        }

        /// <summary>
        /// The buttons panel must exist before UpdateItemClearButton runs, and it is placed as the
        /// layout's inline content only after the clear button has been set up.
        /// </summary>
        protected override void CreateDefaultView() {
            base.CreateDefaultView();
            ButtonsPanel = new FormItemButtonsLayout() { HorizontalOptions = LayoutOptions.End };
            UpdateItemClearButton();
            FormItemLayout.InlineContent = ButtonsPanel;
        }

        /// <summary>
        /// Spacing is set after the base update, so the fixed 8 between panel buttons is not
        /// changed by base appearance logic.
        /// </summary>
        protected override void UpdateAppearance() {
            base.UpdateAppearance();
            ButtonsPanel.Spacing = 8;
        }

        /// <summary>
        /// Returns null and false here; subclasses override these to supply picker content and
        /// report a selection. With the default false, Auto visibility always hides the clear
        /// button.
        /// </summary>
        protected virtual DataTemplate GetPickerContentTemplate() {
            return null;
        }

        protected virtual bool HasSelection() {
            return false;
        }

        /// <summary>
        /// Decides visibility, creates the button lazily on first need, then applies icon or text.
        /// For example, Auto with nothing selected and no button yet creates nothing. Visible
        /// creates the button once, and later calls only toggle IsVisible, so the same instance is
        /// reused.
        /// </summary>
        protected void UpdateItemClearButton() {
            bool isButtonVisible = ClearButtonVisibility == VisibilityState.Auto ? HasSelection() : ClearButtonVisibility == VisibilityState.Visible;
            if (isButtonVisible) {
                // Creation happens only while the button should be visible. An item that has never
                // needed it keeps Button null, and the block below is skipped.
                if (ButtonsPanel.Button == null) {
                    ButtonsPanel.Button = new DXButton {
                        Command = Commands.Clear,
                        ButtonType = DXButtonType.ToolButton,
                        BorderThickness = 0,
                        DisabledBackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent,
                        Padding = new Thickness(0)
                    };
                }
            }
            if (ButtonsPanel.Button != null) {
                ButtonsPanel.Button.IsVisible = isButtonVisible;
                // IsSet distinguishes unset from an explicit value, so setting ClearButtonIcon to
                // null yields a null icon instead of the default name. GetButtonInfos consumers
                // see the ?? fallback below instead.
                var clearButtonIcon = IsSet(ClearButtonIconProperty) ? ClearButtonIcon : DefaultClearButtonIcon;

                // Text wins over icon. The text resolves to the localized default when
                // ClearButtonText is unset, so the icon appears only when the text is explicitly
                // set to null or empty.
                var clearButtonText = GetActualClearButtonText();
                ButtonsPanel.Button.Icon = string.IsNullOrEmpty(clearButtonText) ? clearButtonIcon : null;
                ButtonsPanel.Button.Content = clearButtonText;
                // In icon mode, e.g. ClearButtonText = "" with no icon set, the button shows the
                // default icon, tinted by ClearButtonIconColor if set or else by the item's text
                // color. It has empty content, no indent and a width of at least 24.
                if (ButtonsPanel.Button.Icon != null) {
                    ButtonsPanel.Button.IconColor = IsSet(ClearButtonIconColorProperty) ? ClearButtonIconColor : ActualAppearance.TextColor;
                    ButtonsPanel.Button.Content = string.Empty;
                    ButtonsPanel.Button.IconIndent = 0;
                    ButtonsPanel.Button.MinimumWidthRequest = 24;
                }
            }
            // Makes any bound button re-query HasSelection; this happens only when Clear is a
            // Command instance, since ICommand has no such method.
            if (Commands.Clear is Command command)
                command.ChangeCanExecute();
        }

        /// <summary>
        /// An unset property falls back to the localized string, while an explicit null or empty
        /// value is returned as is and switches the button to icon mode.
        /// </summary>
        private string GetActualClearButtonText() {
            if(!IsSet(ClearButtonTextProperty)) {
                return EditorLocalizer.GetString(EditorStringId.FormPickerItem_ClearButtonText);
            } 
            return ClearButtonText;
        }

        /// <summary>
        /// Returns no search panel by default; the tracker receives this through CreateSearchPanel.
        /// </summary>
        protected virtual View CreateSearchPanel() {
            return null;
        }

        /// <summary>
        /// Subclasses implement these: ClearSelection runs from the Clear command, and
        /// GetButtonInfos supplies the button list the tracker reads.
        /// </summary>
        protected abstract void ClearSelection();
        internal abstract IList<ButtonInfo> GetButtonInfos();

        /// <summary>
        /// Called by the tracker when the container closes, so the clear button reflects any
        /// selection made in the picker.
        /// </summary>
        internal virtual void OnContainerClose() {
            UpdateItemClearButton();
        }

        IList<ButtonInfo> IPickerContainerTrackerOwner.GetButtonInfos() => GetButtonInfos();

        /// <summary>
        /// Raises PickerShowing with the container mode and object; a handler setting Cancel makes
        /// this return false. With no subscribers, it returns true.
        /// </summary>
        bool IPickerContainerTrackerOwner.OnContainerShowing(PickerShowMode displayContainer, object container) {
            var args = new PickerShowingEventArgs(displayContainer, container);
            PickerShowing?.Invoke(this, args);
            return !args.Cancel;
        }
        /// <summary>
        /// Unlike UpdateItemClearButton, a null ClearButtonIcon here falls back to the default icon
        /// name.
        /// </summary>
        ImageSource IPickerContainerTrackerOwner.ClearButtonIcon => ClearButtonIcon ?? DefaultClearButtonIcon;
        void IPickerContainerTrackerOwner.OnContainerClose() => OnContainerClose();

        View IPickerContainerTrackerOwner.CreateContentLayout() => CreateContentLayout();
        View IPickerContainerTrackerOwner.CreateSearchPanel() => CreateSearchPanel();
        /// <summary>
        /// The out flag lets the tracker tell an explicitly set title view, even a null one, from
        /// an unset property.
        /// </summary>
        View IPickerContainerTrackerOwner.GetPickerTitleView(out bool isSet) {
            isSet = IsSet(PickerTitleViewProperty);
            return PickerTitleView;
        }
        /// <summary>
        /// Subclasses build the picker's view model; the tracker obtains it through
        /// CreatePickerViewModel.
        /// </summary>
        internal abstract IPickerContentViewModel CreateViewModel();
        IPickerContentViewModel IPickerContainerTrackerOwner.CreatePickerViewModel() {
            return CreateViewModel();
        }
        /// <summary>
        /// Subclasses build the picker's content layout; the tracker obtains it through
        /// CreateContentLayout.
        /// </summary>
        protected abstract View CreateContentLayout();
        /// <summary>
        /// Gives the tracker the element's navigation for showing the picker page.
        /// </summary>
        INavigation IPickerContainerTrackerOwner.Navigation => base.Navigation;
    }
}
