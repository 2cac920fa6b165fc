// Stand-in for DevExpress.Data.GridDataController (DevExpress.Data).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
namespace DevExpress.Data {
	/// <summary>
	/// Shows the rows of a list: its columns come from the rows' properties (plus the client's unbound
	/// and dotted columns), the rows are filtered by FilterCriteria, sorted by SortInfo (ties keep list
	/// order) and grouped by its first GroupCount columns. Data row handles are indexes into the
	/// filtered, sorted rows; group row handles are negative. Total and group summaries are computed
	/// on every refresh.
	/// </summary>
	public class GridDataController : DataController {
		IList list;
		CriteriaOperator filterCriteria;
		int updateLock;
		bool dirty;
		int currentControllerRow = InvalidRow;
		bool autoExpandAllGroups;
		int[] visibleHandles;
		readonly VisibleListSourceRowCollection visibleRows = new VisibleListSourceRowCollection();
		readonly Dictionary<string, bool> groupExpanded = new Dictionary<string, bool>();
		readonly Dictionary<int, Hashtable> groupSummaries = new Dictionary<int, Hashtable>();
		public GridDataController() {
			SortInfo = new DataColumnSortInfoCollection();
			SortInfo.Changed += (s, e) => RefreshData();
			GroupSummary.Changed += (s, e) => RefreshData();
			TotalSummary.Changed += (s, e) => RefreshData();
			Helper = new DataControllerHelper(this);
		}
		public DataColumnInfoCollection Columns { get; } = new DataColumnInfoCollection();
		public DataColumnSortInfoCollection SortInfo { get; }
		public GroupRowInfoCollection GroupInfo { get; } = new GroupRowInfoCollection();
		public SummaryItemCollection GroupSummary { get; } = new SummaryItemCollection();
		public SummaryItemCollection TotalSummary { get; } = new SummaryItemCollection();
		public DataControllerHelper Helper { get; }
		public ValueComparer ValueComparer { get; } = new ValueComparer();
		public IDataControllerSort SortClient { get; set; }
		public IDataControllerVisualClient VisualClient { get; set; }
		public IDataControllerData DataClient { get; set; }
		public IDataControllerValidationSupport ValidationClient { get; set; }
		public IDataControllerCurrentSupport CurrentClient { get; set; }
		public event ListChangedEventHandler ListChanged;
		public event EventHandler VisibleRowCountChanged;
		public event CustomSummaryEventHandler CustomSummary;
		public IList DataSource => list;
		public bool IsReady => list != null;
		public int ListSourceRowCount => list?.Count ?? 0;
		public bool IsSorted => SortInfo.Count > 0;
		public bool IsGrouped => SortInfo.GroupCount > 0;
		public int GroupRowCount => GroupInfo.Count;
		public int VisibleListSourceRowCount => visibleRows.VisibleRowCount;
		/// <summary>The number of rows shown: group rows and the data rows of expanded groups.</summary>
		public int VisibleCount => visibleHandles?.Length ?? VisibleListSourceRowCount;
		protected VisibleListSourceRowCollection VisibleListSourceRows => visibleRows;
		public bool AllowCurrentControllerRow { get; set; } = true;
		public bool KeepFocusedRowOnUpdate { get; set; } = true;
		public bool AutoExpandAllGroups {
			get => autoExpandAllGroups;
			set { if(autoExpandAllGroups == value) return; autoExpandAllGroups = value; if(value) ExpandAll(); }
		}
		public CriteriaOperator FilterCriteria {
			get => filterCriteria;
			set { if(CriteriaOperator.CriterionEquals(filterCriteria, value)) return; filterCriteria = value; RefreshData(); }
		}
		public void SetDataSource(IList dataSource) {
			if(list is IBindingList oldList) oldList.ListChanged -= OnSourceListChanged;
			list = dataSource;
			if(list is IBindingList newList) newList.ListChanged += OnSourceListChanged;
			groupExpanded.Clear();
			// The client that sets a source reads its columns afterwards; it is not told of them.
			PopulateColumns();
			RefreshData();
		}
		#region columns
		/// <summary>Rebuilds the columns from the rows' properties, the client's dotted paths and its unbound columns.</summary>
		public void RePopulateColumns(bool force) {
			PopulateColumns();
			VisualClient?.UpdateColumns();
		}
		void PopulateColumns() {
			var kept = SortInfo.ToArray();
			Columns.Clear();
			PropertyDescriptorCollection properties = GetItemProperties();
			if(DataClient is IDataControllerData2 data2) properties = data2.PatchPropertyDescriptorCollection(properties);
			foreach(PropertyDescriptor pd in properties)
				Columns.Add(new DataColumnInfo(pd));
			if(DataClient is IDataControllerData2 client2) {
				foreach(string path in client2.GetComplexColumns() ?? new ComplexColumnInfoCollection())
					if(Columns[path] == null) Columns.Add(new DataColumnInfo(new PathPropertyDescriptor(path)));
			}
			foreach(UnboundColumnInfo unbound in DataClient?.GetUnboundColumns() ?? new UnboundColumnInfoCollection())
				if(Columns[unbound.Name] == null) Columns.Add(new DataColumnInfo(new UnboundPropertyDescriptor(this, unbound)));
			if(kept.Length > 0 && kept.Any(s => Columns[s.ColumnInfo.Name] != s.ColumnInfo))
				SortInfo.ClearAndAddRange(kept.Where(s => Columns[s.ColumnInfo.Name] != null)
					.Select(s => new DataColumnSortInfo(Columns[s.ColumnInfo.Name], s.SortOrder, s.GroupInterval)).ToArray(), SortInfo.GroupCount);
		}
		PropertyDescriptorCollection GetItemProperties() {
			if(list == null) return PropertyDescriptorCollection.Empty;
			if(list is ITypedList typed) return typed.GetItemProperties(null);
			var indexer = list.GetType().GetProperties().FirstOrDefault(p => p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
			if(indexer != null && indexer.PropertyType != typeof(object))
				return TypeDescriptor.GetProperties(indexer.PropertyType);
			return list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty;
		}
		/// <summary>A dotted property path (Address.City), read from the row through each property in turn.</summary>
		sealed class PathPropertyDescriptor : PropertyDescriptor {
			readonly string[] parts;
			public PathPropertyDescriptor(string path) : base(path, null) { parts = path.Split('.'); }
			public override Type ComponentType => typeof(object);
			public override bool IsReadOnly => false;
			public override Type PropertyType => typeof(object);
			public override bool CanResetValue(object component) => false;
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) => false;
			object Owner(object component, int depth) {
				for(int i = 0; i < depth && component != null; i++)
					component = TypeDescriptor.GetProperties(component)[parts[i]]?.GetValue(component);
				return component;
			}
			public override object GetValue(object component) {
				object owner = Owner(component, parts.Length - 1);
				return owner == null ? null : TypeDescriptor.GetProperties(owner)[parts[^1]]?.GetValue(owner);
			}
			public override void SetValue(object component, object value) {
				object owner = Owner(component, parts.Length - 1);
				if(owner != null) TypeDescriptor.GetProperties(owner)[parts[^1]]?.SetValue(owner, value);
			}
		}
		/// <summary>An unbound column: its expression evaluated over the row, or the value the data client gives.</summary>
		sealed class UnboundPropertyDescriptor : PropertyDescriptor {
			readonly GridDataController controller;
			readonly UnboundColumnInfo info;
			readonly CriteriaOperator expression;
			public UnboundPropertyDescriptor(GridDataController controller, UnboundColumnInfo info) : base(info.Name, null) {
				this.controller = controller;
				this.info = info;
				expression = string.IsNullOrEmpty(info.Expression) ? null : CriteriaOperator.TryParse(info.Expression);
			}
			public override Type ComponentType => typeof(object);
			public override bool IsReadOnly => info.ReadOnly || !ReferenceEquals(expression, null);
			public override Type PropertyType => info.DataType;
			public override bool CanResetValue(object component) => false;
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) => false;
			public override object GetValue(object component) {
				int listSourceRow = controller.list?.IndexOf(component) ?? -1;
				object value = ReferenceEquals(expression, null) ? null
					: expression.Evaluate(name => name == Name ? null : controller.GetListSourceRowValue(listSourceRow, name));
				DataColumnInfo column = controller.Columns[Name];
				return controller.DataClient != null && column != null ? controller.DataClient.GetUnboundData(listSourceRow, column, value) : value;
			}
			public override void SetValue(object component, object value) {
				DataColumnInfo column = controller.Columns[Name];
				if(column != null) controller.DataClient?.SetUnboundData(controller.list?.IndexOf(component) ?? -1, column, value);
			}
		}
		#endregion
		void OnSourceListChanged(object sender, ListChangedEventArgs e) {
			if(e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
				|| (e.ListChangedType == ListChangedType.Reset && Columns.Count == 0))
				RePopulateColumns(true);
			ValidationClient?.OnControllerItemChanged(e);
			RefreshData();
			ListChanged?.Invoke(this, e);
		}
		public void BeginUpdate() => updateLock++;
		public void EndUpdate() {
			if(updateLock > 0 && --updateLock == 0 && dirty) RefreshData();
		}
		#region filter, sort, group
		/// <summary>Filters, sorts and groups the rows again and recomputes the summaries.</summary>
		public void RefreshData() {
			if(updateLock > 0) { dirty = true; return; }
			dirty = false;
			object focusedRow = KeepFocusedRowOnUpdate && currentControllerRow >= 0 ? GetRow(currentControllerRow) : null;
			int oldCount = VisibleCount;
			int count = ListSourceRowCount;
			CriteriaOperator filter = filterCriteria;
			if(DataClient is IDataControllerData2 data2) {
				var args = new SubstituteFilterEventArgs(filter);
				data2.SubstituteFilter(args);
				filter = args.Filter;
			}
			bool customFit = DataClient is IDataControllerData2 d2 && d2.HasUserFilter;
			DataColumnSortInfo[] sorts = SortInfo.ToArray();
			int groupCount = SortInfo.GroupCount;
			if(SortClient != null && sorts.Length > 0) {
				var args = new SubstituteSortInfoEventArgs(sorts, groupCount);
				SortClient.SubstituteSortInfo(args);
				sorts = args.SortInfo ?? sorts;
				groupCount = Math.Min(args.GroupCount, sorts.Length);
			}
			if(ReferenceEquals(filter, null) && !customFit && sorts.Length == 0)
				visibleRows.SetIdentity(count);
			else {
				IEnumerable<int> rows = Enumerable.Range(0, count);
				if(!ReferenceEquals(filter, null) || customFit) rows = FilterRowsCore(filter, rows, customFit);
				int[] array = rows.ToArray();
				if(sorts.Length > 0) {
					SortClient?.BeforeSorting();
					var rowComparer = SortClient?.GetCompareRowsMethodInfo();
					Array.Sort(array, (r1, r2) => rowComparer?.Compare(r1, r2) ?? CompareListSourceRows(r1, r2, sorts));
					SortClient?.AfterSorting();
				}
				visibleRows.SetRows(array);
			}
			BuildGroups(sorts, groupCount);
			CalculateSummaries();
			if(oldCount != VisibleCount) VisibleRowCountChanged?.Invoke(this, EventArgs.Empty);
			if(focusedRow != null) {
				int row = FindRowByRowValue(focusedRow, -1);
				if(row != InvalidRow) currentControllerRow = row;
			}
			VisualClient?.UpdateLayout();
		}
		int CompareListSourceRows(int row1, int row2, DataColumnSortInfo[] sorts) {
			foreach(DataColumnSortInfo sort in sorts) {
				object v1 = GetListSourceRowValue(row1, sort.ColumnInfo), v2 = GetListSourceRowValue(row2, sort.ColumnInfo);
				int? custom = SortClient?.GetSortCellMethodInfo(sort.ColumnInfo, typeof(object), sort.SortOrder)?.Compare(row1, row2, v1, v2);
				int result = custom ?? CompareValues(v1, v2);
				if(result != 0) return sort.SortOrder == ColumnSortOrder.Descending ? -result : result;
			}
			return row1.CompareTo(row2);
		}
		/// <summary>Nulls come first; values of one type compare as they define, numbers by value, others by their text.</summary>
		public static int CompareValues(object v1, object v2) {
			if(v1 == DBNull.Value) v1 = null;
			if(v2 == DBNull.Value) v2 = null;
			if(v1 == null) return v2 == null ? 0 : -1;
			if(v2 == null) return 1;
			if(v1 is string s1 && v2 is string s2) return string.Compare(s1, s2, StringComparison.CurrentCulture);
			if(v1.GetType() == v2.GetType() && v1 is IComparable c) return c.CompareTo(v2);
			if(IsNumber(v1) && IsNumber(v2))
				return Convert.ToDouble(v1).CompareTo(Convert.ToDouble(v2));
			return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture);
		}
		static bool IsNumber(object v) => v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;
		/// <summary>The rows among rowsToFit whose values make the filter true.</summary>
		protected IEnumerable<int> FilterRows(CriteriaOperator filter, IEnumerable<int> rowsToFit) => FilterRowsCore(filter, rowsToFit, false);
		IEnumerable<int> FilterRowsCore(CriteriaOperator filter, IEnumerable<int> rowsToFit, bool askClient) {
			var data2 = askClient ? DataClient as IDataControllerData2 : null;
			foreach(int row in rowsToFit) {
				bool fit = ReferenceEquals(filter, null) || (filter.Evaluate(name => GetListSourceRowValue(row, name)) is bool b && b);
				if(data2 != null) fit = data2.IsRowFit(row, fit) ?? fit;
				if(fit) yield return row;
			}
		}
		void BuildGroups(DataColumnSortInfo[] sorts, int groupCount) {
			GroupInfo.Clear();
			if(groupCount == 0) { visibleHandles = null; return; }
			SortClient?.BeforeGrouping();
			BuildLevel(sorts, groupCount, 0, 0, VisibleListSourceRowCount, null, "");
			SortClient?.AfterGrouping();
			UpdateVisibleHandles();
		}
		void BuildLevel(DataColumnSortInfo[] sorts, int groupCount, int level, int start, int end, GroupRowInfo parent, string parentKey) {
			DataColumnInfo column = sorts[level].ColumnInfo;
			int groupStart = start;
			for(int i = start + 1; i <= end; i++) {
				if(i < end && SameGroup(visibleRows[i - 1], visibleRows[i], column)) continue;
				object value = GetListSourceRowValue(visibleRows[groupStart], column);
				var group = new GroupRowInfo { Handle = GroupRowInfoCollection.IndexToHandle(GroupInfo.Count), Level = level, ChildControllerRow = groupStart, ChildControllerRowCount = i - groupStart, ParentGroup = parent, GroupValue = value };
				string key = parentKey + "\u0001" + level + ":" + value;
				group.Expanded = autoExpandAllGroups || (groupExpanded.TryGetValue(key, out bool expanded) && expanded);
				groupExpanded[key] = group.Expanded;
				GroupInfo.Add(group);
				parent?.ChildGroups.Add(group);
				if(level + 1 < groupCount) BuildLevel(sorts, groupCount, level + 1, groupStart, i, group, key);
				groupStart = i;
			}
		}
		bool SameGroup(int row1, int row2, DataColumnInfo column) {
			object v1 = GetListSourceRowValue(row1, column), v2 = GetListSourceRowValue(row2, column);
			return SortClient?.IsEqualGroupValues(row1, row2, v1, v2, column) ?? CompareValues(v1, v2) == 0;
		}
		void UpdateVisibleHandles() {
			if(GroupInfo.Count == 0) { visibleHandles = IsGrouped ? Array.Empty<int>() : null; return; }
			var handles = new List<int>();
			foreach(GroupRowInfo group in GroupInfo)
				if(group.ParentGroup == null) AddVisible(group, handles);
			visibleHandles = handles.ToArray();
		}
		void AddVisible(GroupRowInfo group, List<int> handles) {
			handles.Add(group.Handle);
			if(!group.Expanded) return;
			if(group.ChildGroups.Count > 0)
				foreach(GroupRowInfo child in group.ChildGroups) AddVisible(child, handles);
			else
				for(int i = 0; i < group.ChildControllerRowCount; i++) handles.Add(group.ChildControllerRow + i);
		}
		string GroupKey(GroupRowInfo group) => (group.ParentGroup == null ? "" : GroupKey(group.ParentGroup)) + "\u0001" + group.Level + ":" + group.GroupValue;
		void SetExpanded(GroupRowInfo group, bool expanded) {
			group.Expanded = expanded;
			groupExpanded[GroupKey(group)] = expanded;
		}
		void OnExpansionChanged() {
			int oldCount = VisibleCount;
			UpdateVisibleHandles();
			if(oldCount != VisibleCount) VisibleRowCountChanged?.Invoke(this, EventArgs.Empty);
			VisualClient?.UpdateRows(0);
		}
		public bool IsGroupRowHandle(int controllerRow) => controllerRow < 0 && controllerRow != InvalidRow && GroupInfo.GetGroupRowInfoByHandle(controllerRow) != null;
		public bool IsRowExpanded(int groupRowHandle) => GroupInfo.GetGroupRowInfoByHandle(groupRowHandle)?.Expanded ?? false;
		public void ExpandRow(int groupRowHandle) {
			GroupRowInfo group = GroupInfo.GetGroupRowInfoByHandle(groupRowHandle);
			if(group == null || group.Expanded) return;
			SetExpanded(group, true);
			OnExpansionChanged();
		}
		public void CollapseRow(int groupRowHandle) {
			GroupRowInfo group = GroupInfo.GetGroupRowInfoByHandle(groupRowHandle);
			if(group == null || !group.Expanded) return;
			SetExpanded(group, false);
			OnExpansionChanged();
		}
		public void ExpandAll() {
			foreach(GroupRowInfo group in GroupInfo) SetExpanded(group, true);
			if(GroupInfo.Count > 0) OnExpansionChanged();
		}
		public void CollapseAll() {
			foreach(GroupRowInfo group in GroupInfo) SetExpanded(group, false);
			if(GroupInfo.Count > 0) OnExpansionChanged();
		}
		public object GetGroupRowValue(int groupRowHandle) => GroupInfo.GetGroupRowInfoByHandle(groupRowHandle)?.GroupValue;
		public int GetRowLevel(int controllerRow) {
			GroupRowInfo group = GroupInfo.GetGroupRowInfoByHandle(controllerRow);
			if(group != null && controllerRow < 0) return group.Level;
			return IsGrouped ? SortInfo.GroupCount : 0;
		}
		/// <summary>The group row that holds a row, or InvalidRow at the top level.</summary>
		public int GetParentRowHandle(int controllerRow) {
			if(controllerRow < 0) return GroupInfo.GetGroupRowInfoByHandle(controllerRow)?.ParentGroup?.Handle ?? InvalidRow;
			GroupRowInfo found = null;
			foreach(GroupRowInfo group in GroupInfo)
				if(controllerRow >= group.ChildControllerRow && controllerRow < group.ChildControllerRow + group.ChildControllerRowCount && (found == null || group.Level > found.Level))
					found = group;
			return found?.Handle ?? InvalidRow;
		}
		/// <summary>The handle of the row at a visible index, or InvalidRow.</summary>
		public int GetControllerRowHandle(int visibleIndex) {
			if(visibleIndex < 0 || visibleIndex >= VisibleCount) return InvalidRow;
			return visibleHandles == null ? visibleIndex : visibleHandles[visibleIndex];
		}
		/// <summary>The visible index of a row, or -1 when it is hidden in a collapsed group or filtered out.</summary>
		public int GetVisibleIndex(int controllerRow) {
			if(visibleHandles == null) return controllerRow >= 0 && controllerRow < VisibleListSourceRowCount ? controllerRow : -1;
			return Array.IndexOf(visibleHandles, controllerRow);
		}
		#endregion
		#region summaries
		void CalculateSummaries() {
			IEnumerable<int> allRows = visibleRows.ToEnumerable();
			foreach(SummaryItem item in TotalSummary)
				item.SummaryValue = Calculate(item, allRows, true, InvalidRow);
			groupSummaries.Clear();
			if(GroupSummary.Count > 0)
				foreach(GroupRowInfo group in GroupInfo) {
					var values = new Hashtable();
					var rows = Enumerable.Range(group.ChildControllerRow, group.ChildControllerRowCount).Select(r => visibleRows[r]).ToArray();
					foreach(SummaryItem item in GroupSummary)
						if(item.Key != null) values[item.Key] = Calculate(item, rows, false, group.Handle);
					groupSummaries[group.Handle] = values;
				}
			VisualClient?.UpdateTotalSummary();
		}
		/// <summary>The group summary values of a group row, by summary key; null for other rows.</summary>
		public Hashtable GetGroupSummary(int groupRowHandle) => groupSummaries.TryGetValue(groupRowHandle, out Hashtable values) ? values : null;
		object Calculate(SummaryItem item, IEnumerable<int> rows, bool isTotal, int groupRowHandle) {
			if(item.SummaryType == SummaryItemType.None) return null;
			if(item.SummaryType == SummaryItemType.Custom) {
				var e = new CustomSummaryEventArgs { SummaryProcess = CustomSummaryProcess.Start, IsTotalSummary = isTotal, RowHandle = groupRowHandle };
				CustomSummary?.Invoke(this, e);
				foreach(int row in rows) {
					e.SummaryProcess = CustomSummaryProcess.Calculate;
					e.RowHandle = GetControllerRow(row);
					e.Item = GetRowByListSourceIndex(row);
					e.FieldValue = item.ColumnInfo == null ? null : GetListSourceRowValue(row, item.ColumnInfo);
					CustomSummary?.Invoke(this, e);
				}
				e.SummaryProcess = CustomSummaryProcess.Finalize;
				e.RowHandle = groupRowHandle;
				CustomSummary?.Invoke(this, e);
				return e.TotalValue;
			}
			var values = rows.Select(r => item.ColumnInfo == null ? GetRowByListSourceIndex(r) : GetListSourceRowValue(r, item.ColumnInfo))
				.Where(v => !item.IgnoreNullValues || (v != null && v != DBNull.Value)).ToList();
			switch(item.SummaryType) {
				case SummaryItemType.Count: return values.Count;
				case SummaryItemType.Min: return values.Where(v => v != null).OrderBy(v => v, ValueComparer).FirstOrDefault();
				case SummaryItemType.Max: return values.Where(v => v != null).OrderBy(v => v, ValueComparer).LastOrDefault();
				case SummaryItemType.Sum:
				case SummaryItemType.Average:
					var numbers = values.Where(IsNumber).ToList();
					bool useDouble = numbers.Any(v => v is double || v is float);
					if(item.SummaryType == SummaryItemType.Average && numbers.Count == 0) return null;
					if(useDouble) {
						double sum = numbers.Sum(Convert.ToDouble);
						return item.SummaryType == SummaryItemType.Sum ? sum : sum / numbers.Count;
					}
					decimal total = numbers.Sum(Convert.ToDecimal);
					return item.SummaryType == SummaryItemType.Sum ? total : total / numbers.Count;
			}
			return null;
		}
		#endregion
		#region rows and values
		public object GetListSourceRowValue(int listSourceRow, string fieldName) {
			DataColumnInfo column = Columns[fieldName];
			if(column != null) return GetListSourceRowValue(listSourceRow, column);
			object row = GetRowByListSourceIndex(listSourceRow);
			return row == null ? null : TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
		}
		public object GetListSourceRowValue(int listSourceRow, DataColumnInfo column) => column.GetValue(GetRowByListSourceIndex(listSourceRow));
		public object GetRowByListSourceIndex(int listSourceRow) => list != null && listSourceRow >= 0 && listSourceRow < list.Count ? list[listSourceRow] : null;
		/// <summary>The list source row of a data row handle, or InvalidRow.</summary>
		public int GetListSourceRowIndex(int controllerRow) => controllerRow >= 0 && controllerRow < VisibleListSourceRowCount ? visibleRows[controllerRow] : InvalidRow;
		/// <summary>The data row handle that shows a list source row, or InvalidRow when it is filtered out.</summary>
		public int GetControllerRow(int listSourceRow) {
			int visible = visibleRows.GetVisibleRow(listSourceRow);
			return visible < 0 ? InvalidRow : visible;
		}
		public object GetRow(int controllerRow) => GetRowByListSourceIndex(GetListSourceRowIndex(controllerRow));
		public object GetRowValue(int controllerRow, string fieldName) => GetListSourceRowValue(GetListSourceRowIndex(controllerRow), fieldName);
		/// <summary>Writes a cell; an exception is reported to the validation client instead of thrown.</summary>
		public void SetRowValue(int controllerRow, string fieldName, object value) {
			object row = GetRow(controllerRow);
			DataColumnInfo column = Columns[fieldName];
			if(row == null || column == null) return;
			try {
				column.SetValue(row, value);
			}
			catch(Exception ex) {
				if(ValidationClient == null) throw;
				ValidationClient.OnPostCellException(new ControllerRowCellExceptionEventArgs(controllerRow, row, column, ex.InnerException ?? ex));
			}
		}
		public void RefreshRow(int controllerRow, string fieldName) => VisualClient?.UpdateRow(controllerRow);
		/// <summary>The first data row whose value in the column equals value, or InvalidRow.</summary>
		public int FindRowByValue(string fieldName, object value, params OperationCompleted[] completed) {
			DataColumnInfo column = Columns[fieldName];
			int found = InvalidRow;
			if(column != null)
				for(int i = 0; i < VisibleListSourceRowCount; i++)
					if(CompareValues(GetListSourceRowValue(visibleRows[i], column), value) == 0) { found = i; break; }
			if(completed != null) foreach(OperationCompleted c in completed) c?.Invoke(found);
			return found;
		}
		/// <summary>The data row that shows a row object, or InvalidRow.</summary>
		public int FindRowByRowValue(object row, int startRow) {
			if(list == null || row == null) return InvalidRow;
			return GetControllerRow(list.IndexOf(row));
		}
		public void DeleteRow(int controllerRow) {
			int listSourceRow = GetListSourceRowIndex(controllerRow);
			if(listSourceRow == InvalidRow || list == null) return;
			list.RemoveAt(listSourceRow);
			if(!(list is IBindingList)) {
				RefreshData();
				ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, listSourceRow));
			}
		}
		#endregion
		#region current row
		/// <summary>The focused row; changing it tells the current-row client. Ignored while AllowCurrentControllerRow is false.</summary>
		public int CurrentControllerRow {
			get => currentControllerRow;
			set {
				if(!AllowCurrentControllerRow || value == currentControllerRow) return;
				if(value != InvalidRow && GetVisibleIndex(value) < 0 && !IsGroupRowHandle(value) && (value < 0 || value >= VisibleListSourceRowCount)) return;
				int old = currentControllerRow;
				object oldRow = GetRow(old);
				currentControllerRow = value;
				CurrentClient?.OnCurrentControllerRowChanged(new CurrentRowEventArgs(old, value));
				object newRow = GetRow(currentControllerRow);
				if(!ReferenceEquals(oldRow, newRow))
					CurrentClient?.OnCurrentControllerRowObjectChanged(new CurrentRowChangedEventArgs(oldRow, newRow));
			}
		}
		public void BeginCurrentRowEdit() {
			object row = GetRow(currentControllerRow);
			if(row == null) return;
			(row as IEditableObject)?.BeginEdit();
			ValidationClient?.OnBeginCurrentRowEdit();
		}
		/// <summary>Validates and commits the current row's edit; false when the validation client refuses it.</summary>
		public bool EndCurrentRowEdit() {
			object row = GetRow(currentControllerRow);
			if(row == null) return true;
			var args = new ValidateControllerRowEventArgs(currentControllerRow, row);
			ValidationClient?.OnValidatingCurrentRow(args);
			if(!args.Valid) return false;
			try {
				(row as IEditableObject)?.EndEdit();
			}
			catch(Exception ex) {
				if(ValidationClient == null) throw;
				ValidationClient.OnPostRowException(new ControllerRowExceptionEventArgs(currentControllerRow, row, ex));
				return false;
			}
			ValidationClient?.OnCurrentRowUpdated(new ControllerRowEventArgs(currentControllerRow, row));
			return true;
		}
		#endregion
	}
}
