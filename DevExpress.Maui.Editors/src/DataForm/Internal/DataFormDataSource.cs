using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.DataForm.Internal {

	#region DataFormDataSource
	class DataFormDataSource : IDisposable {
		readonly HotReloadHelper hotReloadHelper;

		/// <summary>
		/// Orders groups ascending by Order, so a group with Order 2 comes before one with Order 5.
		/// </summary>
		static readonly Comparer<DataFormGroup> groupsComparer = Comparer<DataFormGroup>.Create((first, second) => first.Order - second.Order);
		/// <summary>
		/// Items with a RowOrder sort by RowOrder, then by ItemOrderInRow, and come before items
		/// whose RowOrder is -1. For example, (row 1, position 2) sorts before (row 2, position 0).
		/// </summary>
		static readonly Comparer<DataFormItem> itemsComparer = Comparer<DataFormItem>.Create((first, second) => {
			if (first.RowOrder != -1) {
				if (second.RowOrder != -1) {
					if (first.RowOrder != second.RowOrder)
						return first.RowOrder - second.RowOrder;
					return first.ItemOrderInRow - second.ItemOrderInRow;
				}
				return -1;
			}
			return 1;
		});

		readonly DataFormView dataForm;
		IDataFormGenerator generator;
		
		internal event ItemsChangedEventHandler DataFormItemsChanged;
		/// <summary>
		/// Counts every item in the form's Items, including items whose group is not visible.
		/// </summary>
		public int ViewsCount => this.dataForm.Items.Count;
		
		/// <summary>
		/// Both lists are owned by the DataFormView. This class fills them, and Dispose empties
		/// them.
		/// </summary>
		List<DataFormGroup> VisibleGroups => this.dataForm.VisibleGroups;
		Dictionary<string, SortedList<DataFormItem>> GroupToItems => this.dataForm.GroupToItems;

		public DataFormDataSource(DataFormView dataForm) {
			this.dataForm = dataForm;
			this.hotReloadHelper = new HotReloadHelper(this.dataForm);
			this.dataForm.PropertyChanging += DataFormOnPropertyChanging;
			this.dataForm.PropertyChanged += DataFormOnPropertyChanged;

			// The generator must exist before ItemsAutoGeneration and ResetItemsDataProvider call
			// it. GenerateGroups runs last so that groups and the cache are built from the merged
			// items.
			ResetGenerator();
			SubscribeItems(dataForm.Items);
			SubscribeGroups(dataForm.Groups);
			ItemsAutoGeneration(this.dataForm);

			ResetItemsDataProvider();
			GenerateGroups();
		}
		public IList<DataFormGroup> GetGroups() {
			return VisibleGroups;
		}
		public DataFormGroup GetGroup(int index) {
			// An out-of-range index returns null instead of throwing.
			if (index < 0 || index >= VisibleGroups.Count)
				return null;
			return VisibleGroups[index];
		}
		public DataFormGroup GetGroup(string groupName) {
			return VisibleGroups.FirstOrDefault(g => g.GroupName == groupName);
		}
		public int GetGroupSize(string groupName) {
			// An unknown group name gives 0.
			return GetGroupItems(groupName)?.Count ?? 0;
		}
		public DataFormItem GetGroupItem(string groupName, int index) {
			return GetGroupItems(groupName)?[index];
		}
		public SortedList<DataFormItem> GetGroupItems(string groupName) {
			SortedList<DataFormItem> groupItems;
			if (GroupToItems.TryGetValue(groupName, out groupItems))
				return groupItems;
			return null;
		}
		public int GetGroupIndex(string groupName) {
			return VisibleGroups.DXIndexOf(it => it.GroupName == groupName);
		}

		public IReadOnlyCollection<string> KnownFieldNames() {
			var items = dataForm.Items;
			// Returns null when Items is null. Otherwise it returns a new list of field names.
			if (items == null)
				return null;
			return items.Select(i => i.FieldName).ToList();
		}

		public DataFormItem GetItem(int groupIndex, int itemIndex) {
			return dataForm?.GetItem(groupIndex, itemIndex);
		}
		/// <summary>
		/// An item ends its line when it is last in its group, has no RowOrder (so it stands on its
		/// own line), or the next item has a different RowOrder. For example, with group rows [1,
		/// 1, 2], index 0 gives false and index 1 gives true. The item's group must be in the
		/// cache, or the dictionary indexer throws.
		/// </summary>
		public bool IsLastItemInLine(DataFormItem item) {
			var groupItems = GroupToItems[item?.GetGroupName()];
			var itemIndex = groupItems.DXIndexOf(item);
			if (itemIndex == groupItems.Count - 1)
				return true;
			if (item.RowOrder == -1)
				return true;
			if (groupItems[itemIndex + 1].RowOrder != item.RowOrder)
				return true;
			return false;
		}

		public void SortGroupOfItem(DataFormItem item) {
			if (item == null)
				return;

			// A null or empty GroupName maps to the "<default>" key, the same key GenerateGroups
			// uses for the default group.
			var groupName = string.IsNullOrEmpty(item.GroupName) ? "<default>" : item.GroupName;
			GroupToItems[groupName]?.Sort();
		}
		
		public void Dispose() {
			// Detaches every handler so the form's events and the generator's events no longer
			// reach this instance.
			if (generator != null)
				generator.OnItemGenerated -= GeneratorOnOnItemGenerated;
			if (dataForm != null) {
				this.dataForm.PropertyChanging -= DataFormOnPropertyChanging;
				this.dataForm.PropertyChanged -= DataFormOnPropertyChanged;
				UnsubscribeItems(dataForm.Items);
				UnsubscribeGroups(dataForm.Groups);
			}

			VisibleGroups.Clear();
			GroupToItems.Clear();
		}

		#region Utility
		public void ReOrderGroups() {
			// List.Sort is not stable, so groups with equal Order may change their relative
			// position.
			VisibleGroups.Sort(groupsComparer);
		}
		public void GenerateGroups() {
			// Handlers stay detached while groups are added here, so these additions do not
			// re-enter through GroupsOnCollectionChanged.
			UnsubscribeGroups(dataForm.Groups);
			dataForm.GroupsInternal.BeginUpdate();
			// Collects each group name that at least one item uses. Only those groups become
			// visible.
			var fields = new HashSet<string>();
			foreach (DataFormItem item in dataForm.Items) {
				if (item != null) {
					var groupName = item.GetGroupName();
					fields.Add(groupName);
					// Existing groups, whether declared or created earlier, are reused. A missing
					// group is created once per name.
					if (dataForm.Groups.Any(g => g.GroupName == groupName))
						continue;
					DataFormGroup newGroup;
					if (groupName == "<default>")
						newGroup = DataFormGroup.DefaultGroup();
					else
						newGroup = new DataFormGroup(groupName);
					newGroup.FontAutoScalingEnabled = dataForm.FontAutoScalingEnabled;
					dataForm.Groups.Add(newGroup);
				}
			}
			// Groups that no item references stay in Groups but are left out of VisibleGroups.
			VisibleGroups.Clear();
			foreach (var group in dataForm.Groups) {
				if (fields.Contains(group.GroupName)) {
					VisibleGroups.Add(group);
				}
			}
			ReOrderGroups();
			// The cache is rebuilt from Items on every regroup, so any incremental cache updates
			// made before this call are replaced.
			ResetItemsCache();
			dataForm.GroupsInternal.EndUpdate();
			SubscribeGroups(dataForm.Groups);
		}
		void ResetItemsDataProvider() {
			generator.ResetItemsDataProvider(dataForm);
		}
		void ItemsAutoGeneration(DataFormView dataForm) {
			if (!dataForm.IsAutoGenerationEnabled) {
				dataForm.ItemsInternal.MergeAutoGeneratedItems(null, dataForm.FontAutoScalingEnabled);
				return;
			}

			dataForm.ItemsInternal.MergeAutoGeneratedItems(generator.GetAutogeneratedProperties(), dataForm.FontAutoScalingEnabled);
		}
		#endregion

		#region Generator
		void ResetGenerator() {
			// The old generator is unhooked before it is replaced so that its item events stop
			// reaching the form.
			if (generator != null)
				generator.OnItemGenerated -= GeneratorOnOnItemGenerated;
			generator = DataFormGeneratorProvider.Get(dataForm.DataObject);
			generator.OnItemGenerated += GeneratorOnOnItemGenerated;
			generator.ResetItemsDataProvider(dataForm);
		}

		void GeneratorOnOnItemGenerated(object sender, DataFormPropertyGenerationEventArgs e) {
			dataForm.RaiseGeneratePropertyItem(e.Item);
		}
		#endregion

		#region Cache items
		/// <summary>
		/// Handles Replace. Only pairs whose FieldName differs are moved out of and into the cache.
		/// Lists that are empty or of unequal length are left unchanged here.
		/// </summary>
		void ChangeItemsGroup(IList oldItems, IList newItems) {
			if (oldItems == null || oldItems.Count <= 0)
				return;
			if (newItems == null || newItems.Count <= 0 || newItems.Count != oldItems.Count)
				return;
			IList removeItems = new List<DataFormItem>();
			IList addItems = new List<DataFormItem>();
			for (int i = 0; i < oldItems.Count; i++) {
				DataFormItem oldItem = (DataFormItem)oldItems[i];
				DataFormItem newItem = (DataFormItem)newItems[i];
				if (oldItem.FieldName != newItem.FieldName) {
					removeItems.Add(oldItem);
					addItems.Add(newItem);
				}
			}
			RemoveItemsFromCache(removeItems);
			AddItemsToCache(addItems);
		}
		void AddItemsToCache(IList itemsForAdd) {
			if (itemsForAdd == null || itemsForAdd.Count <= 0)
				return;
			foreach (DataFormItem item in itemsForAdd) {
				string groupName = item?.GetGroupName();
				SortedList<DataFormItem> groupItems;
				if (!GroupToItems.TryGetValue(groupName, out groupItems))
					GroupToItems[groupName] = groupItems = new SortedList<DataFormItem>(itemsComparer);
				groupItems.Add(item);
			}
		}
		void RemoveItemsFromCache(IList itemsForRemove) {
			foreach (DataFormItem item in itemsForRemove) {
				SortedList<DataFormItem> groupItems;
				// Items whose group has no cached list are skipped.
				if (GroupToItems.TryGetValue(item?.GetGroupName(), out groupItems)) {
					groupItems.Remove(item);
				}
			}
		}
		void ResetItemsCache() {
			GroupToItems.Clear();
			AddItemsToCache(dataForm.Items);
		}
		#endregion

		#region Subscription
		void SubscribeItems(ObservableCollection<DataFormItem> items) {
			if (items != null) {
				items.CollectionChanged += ItemsOnCollectionChanged;
				// Items are also handed to the hot reload helper so it can track them.
				this.hotReloadHelper.SubscribeChildren(items);
			}
		}
		void UnsubscribeItems(ObservableCollection<DataFormItem> items) {
			if (items != null) {
				items.CollectionChanged -= ItemsOnCollectionChanged;
				this.hotReloadHelper.UnsubscribeChildren(items);
			}
		}
		void SubscribeGroups(ObservableCollection<DataFormGroup> groups) {
			if (groups != null)
				groups.CollectionChanged += GroupsOnCollectionChanged;
		}
		void UnsubscribeGroups(ObservableCollection<DataFormGroup> groups) {
			if (groups != null)
				groups.CollectionChanged -= GroupsOnCollectionChanged;
		}
		#endregion

		/// <summary>
		/// Handlers are detached from the old collection before it is replaced.
		/// DataFormOnPropertyChanged attaches them to the new one.
		/// </summary>
		void DataFormOnPropertyChanging(object sender, Microsoft.Maui.Controls.PropertyChangingEventArgs e) {
			switch (e.PropertyName) {
				case nameof(dataForm.Items): UnsubscribeItems(dataForm.Items); break;
				case nameof(dataForm.Groups): UnsubscribeGroups(dataForm.Groups); break;
			}
		}
		void DataFormOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			switch (e.PropertyName) {
				case nameof(DataFormView.DataObject): HandleDataObjectChanged(); break;
				case nameof(DataFormView.IsAutoGenerationEnabled): ItemsAutoGeneration(this.dataForm); break;
				case nameof(DataFormView.Items): SubscribeItems(dataForm.Items); break;
				case nameof(DataFormView.Groups):
					SubscribeGroups(dataForm.Groups);
					// A new Groups collection triggers a full regroup.
					GenerateGroups();
					break;
				case nameof(DataFormView.FontAutoScalingEnabled):
					UpdateItemsFontAutoScallingEnabled();
					break;
			}
		}

		void UpdateItemsFontAutoScallingEnabled() {
			foreach (var item in dataForm.Items) {
				item.FontAutoScalingEnabled = dataForm.FontAutoScalingEnabled;
 			}
		}

		void HandleDataObjectChanged() {
			var isDataObjectChanged = !generator.AreDataObjectsHasSameTypes(this.dataForm.DataObject);
			ResetGenerator();
			if (isDataObjectChanged) {
				ItemsAutoGeneration(this.dataForm);
			}
			else {
				ResetItemsDataProvider();
			}
			this.dataForm.ResetEditors();
		}
		void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			// The hot reload helper sees the change first, then the cache and groups are rebuilt
			// and the data provider refreshed. DataFormItemsChanged fires last, so listeners see
			// the updated groups.
			this.hotReloadHelper.OnChildrenCollectionChanged(sender, e);
			switch (e.Action) {
				case NotifyCollectionChangedAction.Reset:
					ResetItemsCache(); break;
				case NotifyCollectionChangedAction.Add:
					AddItemsToCache(e.NewItems); break;
				case NotifyCollectionChangedAction.Remove:
					RemoveItemsFromCache(e.OldItems); break;
				case NotifyCollectionChangedAction.Replace:
					ChangeItemsGroup(e.OldItems, e.NewItems); break;
			}
			GenerateGroups();
			ResetItemsDataProvider();
			DataFormItemsChanged?.Invoke(sender, e);
		}
		void GroupsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			GenerateGroups();
		}
	}
	#endregion

	#region DataFormGroupsCollection
	/// <summary>
	/// Inserting a group whose GroupName matches an existing one replaces it. The new group is
	/// inserted and the old one removed inside a single update batch.
	/// </summary>
	class DataFormGroupsCollection : ObservableCollectionCore<DataFormGroup> {
		internal event ItemPropertyChangedEventHandler ItemPropertyChanged;
		protected override void InsertItem(int index, DataFormGroup item) {
			if (item == null)
				return;
			DataFormGroup oldItem = this.FirstOrDefault(g => g.GroupName == item.GroupName);

			BeginUpdate();
			base.InsertItem(index, item);
			item.PropertyChanged += OnItemPropertyChanged;
			if (oldItem != null) {
				oldItem.PropertyChanged -= OnItemPropertyChanged;
				Remove(oldItem);
			}
			EndUpdate();
		}
		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
			ItemPropertyChanged?.Invoke(sender, e);
		}
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			base.OnCollectionChanged(e);
			// During a locked update, subscription is left to InsertItem.
			if (IsLockUpdate)
				return;
			if (e.NewItems != null)
				foreach (DataFormGroup item in e.NewItems)
					item.PropertyChanged += OnItemPropertyChanged;
			if (e.OldItems != null)
				foreach (DataFormGroup item in e.OldItems)
					item.PropertyChanged -= OnItemPropertyChanged;
		}
	}
	#endregion

	#region DataFormItemLengthConverter
	/// <summary>
	/// Parses item lengths with the invariant culture. A plain number such as "120" becomes an
	/// Absolute length, "*" becomes Star 1, and "1.5*" becomes Star 1.5. Null gives null, and any
	/// other text throws FormatException.
	/// </summary>
	public class DataFormItemLengthConverter : TypeConverter {
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object objectValue) {
			var value = (string)objectValue;
			if (value == null) {
				return null;
			}
			
			value = value.Trim();

			if (double.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out double fixedValue))
				return Fixed(fixedValue);
			if (TryParse(value, out object result))
				return result;
			throw new FormatException();
		}

		protected object Fixed(double length) => new DataFormItemLength(length, DataFormItemLengthUnitType.Absolute);
		
		protected bool TryParse(string value, out object result) {
			if (string.Equals(value, "*", StringComparison.OrdinalIgnoreCase)) {
				result = new DataFormItemLength(1d, DataFormItemLengthUnitType.Star);
				return true;
			}
			// For "2*", the span without the trailing '*' parses to 2.
			if (value.EndsWith('*') && double.TryParse(value.AsSpan(0, value.Length - 1), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var starValue)) {
				result = new DataFormItemLength(starValue, DataFormItemLengthUnitType.Star);
				return true;
			}
			result = null;
			return false;
		}
	}
	#endregion

	#region DataFormItemsCollection
	class DataFormItemsCollection : ObservableCollectionCore<DataFormItem> {
		#region Fields
		/// <summary>
		/// A weak reference is held, so the collection does not keep the form alive.
		/// </summary>
		readonly WeakReference<DataFormView> dataFormWeak;
		#endregion

		#region Events
		internal ItemPropertyChangedEventHandler ItemPropertyChanged;
		#endregion

		#region Constructors
		internal DataFormItemsCollection(DataFormView dataForm) {
			dataFormWeak = new WeakReference<DataFormView>(dataForm);
		}
		#endregion

		#region Methods
		internal void MergeAutoGeneratedItems(List<DataFormItem> newItems, bool fontAutoScallingEnabled) {
			BeginUpdate();
			var exceptionKeys = new HashSet<string>();
			if (newItems != null && newItems.Count >= 0) {
				foreach (var newItem in newItems) {
					var item = this.FirstOrDefault(f => f.FieldName == newItem.FieldName);

					if (item == null || item.IsAutoGenerated) {
						if (item != null && item.IsAutoGenerated) {
							UnsubscribeItem(item);
							Remove(item);
						}

						newItem.FontAutoScalingEnabled = fontAutoScallingEnabled;
						exceptionKeys.Add(newItem.FieldName);
						SubscribeItem(newItem);
						Add(newItem);
					}
				}
			}
			RemovePreviousAutogeneratedItems(exceptionKeys);
			EndUpdate();
		}
		#endregion

		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			// Parent and box mode are set before base raises the event, so handlers receive items
			// that are already attached to the form.
			SetParent(e.NewItems);
			SetBoxMode(e.NewItems);
			RemoveParent(e.OldItems);
			base.OnCollectionChanged(e);
			if (IsLockUpdate)
				return;
			if (e.NewItems != null)
				foreach (DataFormItem item in e.NewItems)
					SubscribeItem(item);
			if (e.OldItems != null)
				foreach (DataFormItem item in e.OldItems)
					UnsubscribeItem(item);
		}
		void SetParent(IList newItems) {
			if (newItems == null)
				return;
			if (!dataFormWeak.TryGetTarget(out var dataForm))
				return;
			foreach (DataFormItem item in newItems) {
				item.Parent = dataForm;
			}
		}

		void SetBoxMode(IList newItems) {
			if (!dataFormWeak.TryGetTarget(out var dataForm))
				return;

			dataForm.SetBoxMode(newItems);
		}

		void RemoveParent(IList oldItems) {
			if (oldItems == null)
				return;
			foreach (DataFormItem item in oldItems) {
				item.Parent = null;
			}
		}
		void SubscribeItem(DataFormItem newItem) {
			newItem.PropertyChanged += OnItemPropertyChanged;
		}
		void UnsubscribeItem(DataFormItem oldItem) {
			oldItem.PropertyChanged -= OnItemPropertyChanged;
		}
		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
			ItemPropertyChanged?.Invoke(sender, e);
		}
		void RemovePreviousAutogeneratedItems(HashSet<string> exceptionKeys = null) {
			var hasExceptions = exceptionKeys != null;
			var list = new List<DataFormItem>();
			foreach (var item in this) {
				if (item.IsAutoGenerated && (!hasExceptions || !exceptionKeys.Contains(item.FieldName))) {
					list.Add(item);
				}
			}

			// Items are collected first, because removing them while enumerating the collection
			// would invalidate the enumerator.
			foreach (var item in list) {
				UnsubscribeItem(item);
				Remove(item);
			}
		}
	}
	#endregion
}
