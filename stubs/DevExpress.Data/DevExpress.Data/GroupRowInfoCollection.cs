// Stand-in for DevExpress.Data.GroupRowInfoCollection (DevExpress.Data).
using System.Collections.ObjectModel;
namespace DevExpress.Data {
	/// <summary>The group rows of a data controller, in display order; group handle h is item -h-1.</summary>
	public class GroupRowInfoCollection : Collection<GroupRowInfo> {
		public static int HandleToIndex(int groupRowHandle) => -groupRowHandle - 1;
		public static int IndexToHandle(int index) => -index - 1;
		public GroupRowInfo GetGroupRowInfoByHandle(int groupRowHandle) {
			int index = HandleToIndex(groupRowHandle);
			return index >= 0 && index < Count ? this[index] : null;
		}
		/// <summary>The number of direct children: subgroups, or data rows at the last level.</summary>
		public int GetChildCount(int groupRowHandle) {
			GroupRowInfo group = GetGroupRowInfoByHandle(groupRowHandle);
			if(group == null) return 0;
			return group.ChildGroups.Count > 0 ? group.ChildGroups.Count : group.ChildControllerRowCount;
		}
		/// <summary>The handle of a direct child (a subgroup or a data row), or DataController.InvalidRow.</summary>
		public int GetChildRow(int groupRowHandle, int childIndex) {
			GroupRowInfo group = GetGroupRowInfoByHandle(groupRowHandle);
			if(group == null || childIndex < 0) return DataController.InvalidRow;
			if(group.ChildGroups.Count > 0)
				return childIndex < group.ChildGroups.Count ? group.ChildGroups[childIndex].Handle : DataController.InvalidRow;
			return childIndex < group.ChildControllerRowCount ? group.ChildControllerRow + childIndex : DataController.InvalidRow;
		}
	}
}
