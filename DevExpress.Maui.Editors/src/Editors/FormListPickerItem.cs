/*
 * Lets a form item pick one value, or several, from ItemsSource through a picker that holds a
 * search box and a ZenbeDor list. Changes to the source, display member, selection mode or
 * selection go through OnPropertyChanged to UpdateCollectionView, which detaches the list and
 * refreshes what the form item shows. The picker's search panel, list and buttons come from the
 * CreateSearchPanel, CreateContentLayout and GetButtonInfos overrides, and choices made in the
 * list pass through a FormPickerViewModel before ApplySelection writes them back. Both paths share
 * SelectionLocker. A single choice is shown as inline text, and several choices are shown as
 * chips.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	/// <summary>
	/// Child content written inside the element in XAML is assigned to Content.
	/// </summary>
	[ContentProperty(nameof(Content))]
	public class FormListPickerItem : FormPickerItemBase, FormItemBase.ContentTemplateConnector.IContentElement, FormItemBase.InlineContentTemplateConnector.IInlineContentElement { 
		public static readonly BindableProperty ItemsSourceProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, object>(nameof(ItemsSource), null, BindingMode.OneWay);
		public static readonly BindableProperty DisplayMemberProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, string>(nameof(DisplayMember), null, BindingMode.OneWay);
		/// <summary>
		/// Two-way by default, so a bound source receives the value that ApplySelection writes
		/// back.
		/// </summary>
		public static readonly BindableProperty SelectedItemProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, object>(nameof(SelectedItem), null, BindingMode.TwoWay);
		public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
		public string DisplayMember { get => (string)GetValue(DisplayMemberProperty); set => SetValue(DisplayMemberProperty, value); }
		public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
		public IEnumerable SelectedItems { get => (IEnumerable)GetValue(SelectedItemsProperty); set => SetValue(SelectedItemsProperty, value); }
		public bool IsMultipleSelectionEnabled { get => (bool)GetValue(IsMultipleSelectionEnabledProperty); set => SetValue(IsMultipleSelectionEnabledProperty, value); }
		public static readonly BindableProperty SelectedItemsProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, IEnumerable>(nameof(SelectedItems), null, BindingMode.TwoWay);
		/// <summary>
		/// Defaults to single selection. Changing it rebuilds the list's selection mode and
		/// switches the display between inline text and chips.
		/// </summary>
		public static readonly BindableProperty IsMultipleSelectionEnabledProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, bool>(nameof(IsMultipleSelectionEnabled), false, BindingMode.OneWay);
		/// <summary>
		/// Defaults to true. When false, CreateSearchPanel returns null.
		/// </summary>
		public static readonly BindableProperty ShowSearchPanelProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, bool>(nameof(ShowSearchPanel), true, BindingMode.OneWay);
		public static readonly BindableProperty DisplayFormatProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, string>(nameof(DisplayFormat), null, BindingMode.OneWay);
		/// <summary>
		/// Both properties are defined by the connector types and reused here, so the connectors
		/// and this item work with the same property.
		/// </summary>
		public static readonly BindableProperty ContentProperty = FormItemBase.ContentTemplateConnector.ContentProperty;
		public static readonly BindableProperty InlineContentProperty = FormItemBase.InlineContentTemplateConnector.InlineContentProperty;
		public static readonly BindableProperty ItemTemplateProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, DataTemplate>(nameof(ItemTemplate), null, BindingMode.OneWay);
		public static readonly BindableProperty ApplyButtonTextProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, string>(nameof(ApplyButtonText), null, BindingMode.OneWay);
		public static readonly BindableProperty CancelButtonTextProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, string>(nameof(CancelButtonText), null, BindingMode.OneWay);
		public static readonly BindableProperty PickerContentTemplateProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, DataTemplate>(nameof(PickerContentTemplate), null, BindingMode.OneWay);
		/// <summary>
		/// Defaults to Never. A change is routed from OnPropertyChanged to UpdateItemClearButton.
		/// </summary>
		public static readonly BindableProperty ClearButtonVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, VisibilityState>(nameof(ClearButtonVisibility), VisibilityState.Never, BindingMode.OneWay);
		public static readonly BindableProperty InlineContentTextColorProperty = BindingUtils.Instance.CreateBindableProperty<FormListPickerItem, Color>(nameof(InlineContentTextColor), null, BindingMode.OneWay);
		public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
		public object InlineContent { get => GetValue(InlineContentProperty); set => SetValue(InlineContentProperty, value); }
		public bool ShowSearchPanel { get => (bool)GetValue(ShowSearchPanelProperty); set => SetValue(ShowSearchPanelProperty, value); }
		public string DisplayFormat { get => (string)GetValue(DisplayFormatProperty); set => SetValue(DisplayFormatProperty, value); }
		public string ApplyButtonText { get => (string)GetValue(ApplyButtonTextProperty); set => SetValue(ApplyButtonTextProperty, value); }
		public string CancelButtonText { get => (string)GetValue(CancelButtonTextProperty); set => SetValue(CancelButtonTextProperty, value); }
		public DataTemplate PickerContentTemplate { get => (DataTemplate)GetValue(PickerContentTemplateProperty); set => SetValue(PickerContentTemplateProperty, value); }
		public Color InlineContentTextColor { get => (Color)GetValue(InlineContentTextColorProperty); set => SetValue(InlineContentTextColorProperty, value); }
		public override VisibilityState ClearButtonVisibility { get => (VisibilityState)GetValue(ClearButtonVisibilityProperty); set => SetValue(ClearButtonVisibilityProperty, value); }
		public new DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
		public new FormListPickerItemActualAppearance ActualAppearance => (FormListPickerItemActualAppearance)base.ActualAppearance;
		/// <summary>
		/// UpdateCollectionView and ApplySelection both run their work through
		/// DoLockedActionIfNotLocked on this instance. Writing the selection back inside
		/// ApplySelection raises property changes that reach UpdateCollectionView while the lock is
		/// held.
		/// </summary>
		private Locker SelectionLocker { get; } = new Locker();
		private ContentTemplateConnector ContentConnector { get; set; }
		private InlineContentTemplateConnector InlineContentConnector { get; set; }
		/// <summary>
		/// Cached per item type: GetDisplayValue rebuilds it only when an item's runtime type
		/// differs from ObjectType.
		/// </summary>
		private PropertyAccessor DisplayTextAccessor { get; set; }
		/// <summary>
		/// Created lazily by EnsureCollectionView and reused each time the picker content is built.
		/// </summary>
		private ZenbeDor CollectionView { get; set; }
		private TextEdit SearchTextEdit { get; set; }
		private ChipGroup DefaultChipGroup { get; set; }

		readonly FormListPickerItemCommands commands = new FormListPickerItemCommands();
		public override FormListPickerItemCommands Commands => commands;

		/// <summary>
		/// Used as the Apply button icon when ApplyButtonIcon is null.
		/// </summary>
		const string DefaultApplyButtonIcon = "dxe_check";

		public FormListPickerItem() {
		}

		protected override FormItemBaseActualAppearance CreateActualAppearance() {
			return new FormListPickerItemActualAppearance(this);
		}

		/// <summary>
		/// The base connectors are added first. The inline connector puts its view into
		/// ButtonsPanel.Content and uses ContentConnectorMappers, so its label text comes from
		/// GetDisplayText.
		/// </summary>
		protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
			base.CreateConnectors(connectors);
			ContentConnector = new ContentTemplateConnector(this);
			connectors.Add(ContentConnector);
			InlineContentConnector = new InlineContentTemplateConnector(this, (owner, x) => ((FormListPickerItem)owner).ButtonsPanel.Content = x, ContentConnectorMappers);
			connectors.Add(InlineContentConnector);
		}

		protected override IFormItemConnector CreateTextConnector() {
			// The created view is cast to Label, so it must be a Label or this assignment throws.
			return new TextFormItemBaseConnector(this, (owner, x) => owner.FormItemLayout.TextLabel = (Label)x, TextConnectorMappers, null);
		}

		/// <summary>
		/// The base handler runs first, and then at most one branch: a selection change, a change
		/// to the list inputs, or a clear-button change.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			base.OnPropertyChanged(propertyName);
			if(propertyName == nameof(SelectedItem) || propertyName == nameof(SelectedItems))
				OnSelectionChanged();
			else if(propertyName == nameof(ItemsSource) || propertyName == nameof(DisplayMember) || propertyName == nameof(IsMultipleSelectionEnabled))
				UpdateCollectionView();
			else if(propertyName == nameof(ClearButtonVisibility))
				UpdateItemClearButton();
		}

		protected override void OnSelectionChanged() {
			// UpdateCollectionView runs after the base handling, so the shown value follows the
			// new selection.
			base.OnSelectionChanged();
			UpdateCollectionView();
		}

		protected override void ClearSelection() {
			// Both are cleared, so HasSelection returns false in either mode.
			SelectedItem = null;
			SelectedItems = null;
		}

		/// <summary>
		/// In multiple mode only SelectedItems counts. An ICollection is checked by Count, and any
		/// other sequence by whether it yields a first element: an empty List gives false, and an
		/// iterator that yields one item gives true. In single mode only SelectedItem counts.
		/// </summary>
		protected override bool HasSelection() {
			if(IsMultipleSelectionEnabled) {
				if(SelectedItems == null)
					return false;
				if(SelectedItems is ICollection collection)
					return collection.Count > 0;
				return SelectedItems.GetEnumerator().MoveNext();
			}
			return SelectedItem != null;
		}

		protected override DataTemplate GetPickerContentTemplate() {
			var template = PickerContentTemplate;
			// A selector is given the current selection as its item: SelectedItems in multiple
			// mode, otherwise SelectedItem. A plain template is returned as is, and null if none
			// is set.
			if(PickerContentTemplate is DataTemplateSelector selector)
				template = selector.SelectTemplate(IsMultipleSelectionEnabled ? SelectedItems : SelectedItem, this);
			return template;
		}

		protected override View CreateSearchPanel() {
			if(!ShowSearchPanel)
				return null;
			// The same TextEdit instance is returned each time, with its text reset by
			// EnsureSearchTextEdit.
			EnsureSearchTextEdit();
			return SearchTextEdit;
		}

		internal override IPickerContentViewModel CreateViewModel() {
			// With a single choice the view model applies the selection as soon as it changes.
			// With multiple choices it waits for the Apply button built in GetButtonInfos.
			return new FormPickerViewModel(this) { ApplyOnSelectionChange = !IsMultipleSelectionEnabled };
		}

		protected override View CreateContentLayout() {
			EnsureCollectionView();
			return CollectionView;
		}

		/// <summary>
		/// Returns null in single mode, because no buttons are needed there. When the view model is
		/// not a FormPickerViewModel, an empty list is returned instead. In BottomSheet mode both
		/// buttons go to the End box. Otherwise Apply goes to Start and Cancel to CentralizedFirst.
		/// Apply runs ApplyCommand with a fallback icon, and Cancel runs CloseCommand with
		/// CancelButtonIcon, which may be null.
		/// </summary>
		internal override List<PickerContainerTracker.ButtonInfo> GetButtonInfos() {
			if(!IsMultipleSelectionEnabled)
				return null;
			var buttonInfos = new List<PickerContainerTracker.ButtonInfo>();
			var firstBoxMode = PickerShowMode == PickerShowMode.BottomSheet ? PickerContainerTracker.ButtonInfoBoxMode.End : PickerContainerTracker.ButtonInfoBoxMode.Start;
			var secondBoxMode = PickerShowMode == PickerShowMode.BottomSheet ? PickerContainerTracker.ButtonInfoBoxMode.End : PickerContainerTracker.ButtonInfoBoxMode.CentralizedFirst;
			if(ContainerTracker.ViewModel is not FormPickerViewModel viewModel)
				return buttonInfos;
			var okButtonInfo = new PickerContainerTracker.ButtonInfo(GetActualApplyButtonText(), viewModel.ApplyCommand, firstBoxMode) { Icon = ApplyButtonIcon ?? DefaultApplyButtonIcon };
			buttonInfos.Add(okButtonInfo);
			var cancelButtonInfo = new PickerContainerTracker.ButtonInfo(GetActualCancelButtonText(), viewModel.CloseCommand, secondBoxMode) { Icon = CancelButtonIcon };
			buttonInfos.Add(cancelButtonInfo);
			return buttonInfos;
		}

		/// <summary>
		/// The list is not reconfigured here. It is only released, so the next EnsureCollectionView
		/// call sets it up again from the current properties.
		/// </summary>
		void UpdateCollectionView() {
			SelectionLocker.DoLockedActionIfNotLocked(() => {
				ReleaseCollectionView();
				UpdateDisplayValue();
			});
		}

		void ReleaseCollectionView() {
			if(CollectionView == null)
				return;
			// The handler is detached before the selection is cleared, so clearing cannot reach
			// OnCollectionViewSelectionChanged and close the picker or overwrite the view model's
			// selection.
			CollectionView.SelectionChanged -= OnCollectionViewSelectionChanged;
			CollectionView.SelectedItems = null;
			CollectionView.SelectedItem = null;
			ReuseElement(CollectionView);
		}

		void EnsureCollectionView() {
			if(CollectionView == null) {
				CollectionView = new ZenbeDor() { ReduceSizeToContent = true };
				// Appearance is copied only when the view is first created.
				ApplyCollectionViewAppearance();
			}
			// Detaching before the setup below keeps the property assignments from reaching the
			// handler, and it prevents a second subscription when the view is reused.
			CollectionView.SelectionChanged -= OnCollectionViewSelectionChanged;
			ReuseElement(CollectionView);
			CollectionView.ItemTemplate = ItemTemplate;
			CollectionView.SelectedItemTemplate = PickerSelectedItemTemplate;
			CollectionView.ItemsSource = ItemsSource;
			CollectionView.DisplayMember = DisplayMember;
			CollectionView.DisplayFormat = DisplayFormat;
			CollectionView.SelectionMode = IsMultipleSelectionEnabled ? SelectionMode.Multiple : SelectionMode.Single;
			CollectionView.SelectionChanged += OnCollectionViewSelectionChanged;
			// In multiple mode the list's SelectedItems is bound two-way to the view model, so
			// choices collect there until Apply. In single mode the current SelectedItem is copied
			// in directly.
			if(IsMultipleSelectionEnabled)
				CollectionView.SetBinding(ZenbeDor.SelectedItemsProperty, new Binding("SelectedItems", BindingMode.TwoWay, source: ContainerTracker.ViewModel));
			else
				CollectionView.SelectedItem = SelectedItem;
		}

		/// <summary>
		/// Only single mode is handled, because multiple mode syncs through the binding. A change
		/// that only removes an item, outside the clear command, closes the picker and leaves the
		/// view model's selection as it was. Any other change copies the list's SelectedItem into
		/// the view model.
		/// </summary>
		void OnCollectionViewSelectionChanged(object sender, CollectionViewSelectionChangedEventArgs e) {
			if(ContainerTracker.ViewModel is not FormPickerViewModel viewModel)
				return;
			if(IsMultipleSelectionEnabled)
				return;
			if(!viewModel.IsClearCommandExecuting && e.RemovedItems.Count > 0 && e.AddedItems.Count == 0)
				viewModel.CloseCommand?.Execute(null);
			else
				viewModel.SelectedItem = CollectionView.SelectedItem;
		}

		void ApplyCollectionViewAppearance() {
			// Unselected items get a transparent background, so only selected items show a fill.
			CollectionView.ItemSeparatorThickness = 0d;
			CollectionView.ItemAppearance.ContentPadding = ActualAppearance.PickerItemPadding;
			CollectionView.ItemAppearance.TextColor = ActualAppearance.PickerItemTextColor;
			CollectionView.ItemAppearance.FontAttributes = ActualAppearance.PickerItemFontAttributes;
			CollectionView.ItemAppearance.FontFamily = ActualAppearance.PickerItemFontFamily;
			CollectionView.ItemAppearance.FontSize = ActualAppearance.PickerItemFontSize;
			CollectionView.ItemAppearance.BackgroundColor = Colors.Transparent;
			CollectionView.SelectedItemAppearance.BackgroundColor = ActualAppearance.PickerSelectedItemBackgroundColor;
			CollectionView.SelectedItemAppearance.TextColor = ActualAppearance.PickerSelectedItemTextColor;
			CollectionView.SelectedItemAppearance.ContentPadding = ActualAppearance.PickerItemPadding;
		}

		void EnsureSearchTextEdit() {
			// Created once with its TextChanged handler. Later calls only reset it.
			if(SearchTextEdit == null) {
				SearchTextEdit = new TextEdit() { PlaceholderText = EditorLocalizer.GetString(EditorStringId.FormPickerItem_SearchPlaceholderText) };
				SearchTextEdit.TextChanged += OnSearchTextEditTextChanged;
			}
			// Resetting the text runs OnSearchTextEditTextChanged, which clears any filter left
			// from an earlier opening when the list exists.
			SearchTextEdit.Text = String.Empty;
			// Popup mode adds a 16-unit top margin as well as 16 on each side. Other modes use 16
			// left and right and 0 top and bottom.
			if(PickerShowMode == PickerShowMode.Popup)
				SearchTextEdit.Margin = new Thickness(16, 16, 16, 0);
			else
				SearchTextEdit.Margin = new Thickness(16, 0);
			SearchTextEdit.StartIcon = "searchicon";
			ReuseElement(SearchTextEdit);
		}

		/// <summary>
		/// Disconnects the platform handler and detaches the view from its old parent, so the same
		/// instance can be placed into a newly built picker.
		/// </summary>
		static void ReuseElement(View element) {
			element.Handler?.DisconnectHandler();
			element.Parent = null;
		}

		void OnSearchTextEditTextChanged(object sender, EventArgs e) {
			TextEdit textEdit = (TextEdit)sender;
			// Typing before the list exists has nothing to filter.
			if(CollectionView == null) {
				return;
			}
			// The search text is wrapped in single quotes inside the filter expression, so each
			// quote is doubled: typing O'Neil gives Contains([Name], 'O''Neil') when DisplayMember
			// is Name. Empty or null text sets an empty filter, which shows every item again.
			// Without DisplayMember the item itself is matched through the This operand.
			string filterMember = string.IsNullOrEmpty(DisplayMember) ? "This" : DisplayMember;
			CollectionView.FilterString = string.IsNullOrEmpty(textEdit.Text) ? String.Empty : $"Contains([{filterMember}], '{textEdit.Text.Replace("'", "''")}')";
		}

		/// <summary>
		/// An explicitly set text wins. Null falls back to the localized default, while an empty
		/// string is kept.
		/// </summary>
		string GetActualApplyButtonText() {
			return ApplyButtonText ?? EditorLocalizer.GetString(EditorStringId.FormPickerItem_ApplyButtonText);
		}

		string GetActualCancelButtonText() {
			return CancelButtonText ?? EditorLocalizer.GetString(EditorStringId.FormPickerItem_CancelButtonText);
		}

		/// <summary>
		/// Called with the picker's view model and dispatched by the current mode. It runs through
		/// SelectionLocker, so the property changes it causes are written back while the lock is
		/// held.
		/// </summary>
		internal void ApplySelection(FormPickerViewModel viewModel) {
			SelectionLocker.DoLockedActionIfNotLocked(() => {
				if(IsMultipleSelectionEnabled)
					ApplySelection((IEnumerable)viewModel.SelectedItems);
				else
					ApplySelection(viewModel.SelectedItem);
			});
		}

		/// <summary>
		/// A resizable IList that is already bound is cleared and refilled in place, so a caller's
		/// List keeps its identity. A fixed-size collection such as an array, or any non-IList
		/// value, is replaced by the new sequence instead.
		/// </summary>
		void ApplySelection(IEnumerable newSelectedItems) {
			if(SelectedItems is IList collection && !collection.IsFixedSize) {
				collection.Clear();
				foreach(object selectedItem in newSelectedItems)
					collection.Add(selectedItem);
			}
			else
				MauiReflection.Element.SetValueFromRenderer(this, SelectedItemsProperty, newSelectedItems);
		}

		void ApplySelection(object newSelectedItem) {
			MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, newSelectedItem);
		}

		internal void UpdateDisplayValue() {
			// In single mode the selected item becomes the inline content, and the
			// ContentConnectorMappers entry turns it into label text. The block content is
			// cleared, so chips from multiple mode do not stay visible.
			if(!IsMultipleSelectionEnabled) {
				InlineContentConnector.Content = SelectedItem;
				ContentConnector.Template = null;
				ContentConnector.Content = null;
				return;
			}
			// The chip group is created once. Chips are not tappable because InputTransparent is
			// set.
			DefaultChipGroup ??= new ChipGroup() { Padding = new Thickness(0), IsMultiline = true, InputTransparent = true };
			DefaultChipGroup.ChipGeneration -= OnDefaultChipGroupChipGeneration;
			// Setting null first forces the chips to rebuild even when SelectedItems is the same
			// collection instance as before. Assigning an equal value to a bindable property
			// raises no change.
			DefaultChipGroup.ItemsSource = null;
			DefaultChipGroup.ItemsSource = SelectedItems;
			DefaultChipGroup.DisplayMember = DisplayMember;
			DefaultChipGroup.ChipGeneration += OnDefaultChipGroupChipGeneration;
			ContentConnector.Template = null;
			// Content is cleared before the same chip group is assigned again, for the same reason
			// as the ItemsSource reset above.
			ContentConnector.Content = null;
			ContentConnector.Content = DefaultChipGroup;
			InlineContentConnector.Content = null;
		}

		/// <summary>
		/// Single mode formats the selected item as GetDisplayValue does. Multiple mode returns the
		/// collection's own ToString text.
		/// </summary>
		string GetDisplayText() {
			if(!IsMultipleSelectionEnabled)
				return GetDisplayValue(SelectedItem, !string.IsNullOrEmpty(DisplayFormat));
			return SelectedItems?.ToString();
		}

		string GetDisplayText(object selectedItem) {
			return GetDisplayValue(selectedItem, !string.IsNullOrEmpty(DisplayFormat));
		}

		/// <summary>
		/// Without DisplayMember the item itself is formatted or converted with ToString. With
		/// DisplayMember the member is read through an accessor cached per type: for Person items
		/// with DisplayMember Name, the first Person builds the accessor and later Persons reuse
		/// it, while an item of another type rebuilds it. A null item, or a member the accessor
		/// cannot resolve, gives null text.
		/// </summary>
		string GetDisplayValue(object obj, bool format) {
			if(string.IsNullOrEmpty(DisplayMember)) {
				if(format)
					return DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, obj);
				return obj?.ToString();
			}
			if(obj == null)
				return null;
			if(DisplayTextAccessor == null || DisplayTextAccessor.ObjectType != obj.GetType())
				DisplayTextAccessor = DevExpress.Maui.Core.Internal.PropertyAccessor.Create(obj.GetType(), DisplayMember, null);
			if(DisplayTextAccessor == null)
				return null;
			if(format)
				return DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, DisplayTextAccessor.GetValue(obj));
			return DisplayTextAccessor.GetValue(obj)?.ToString();
		}

		void OnDefaultChipGroupChipGeneration(object sender, ChipGenerationEventArgs e) {
			// Each chip is labelled with the display text of its own item, not with the
			// collection's text.
			e.Chip.Text = GetDisplayText(e.Item);
		}

		/// <summary>
		/// Copies the base connector mappers and adds an InlineContent entry that sets the label
		/// text from GetDisplayText of the current inline content, which is the selected item in
		/// single mode.
		/// </summary>
		static readonly Dictionary<string, Action<Label, FormItemBase>> ContentConnectorMappers = new Dictionary<string, Action<Label, FormItemBase>>(InlineContentTemplateConnector.ContentConnectorMappers) {
			[nameof(InlineContent)] = (label, x) => {
				var item = (FormListPickerItem)x;
				label.Text = item.GetDisplayText(item.InlineContentConnector.Content);
			}
		};

		internal static void Init() { }
	}
}
