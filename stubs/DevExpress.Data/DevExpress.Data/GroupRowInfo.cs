// Stand-in for DevExpress.Data.GroupRowInfo (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>
	/// A group row: the run of sorted rows (controller rows ChildControllerRow..+ChildControllerRowCount-1)
	/// that share a value at its level. Its handle is negative.
	/// </summary>
	public class GroupRowInfo {
		public int Handle { get; internal set; }
		public int Level { get; internal set; }
		public int ChildControllerRow { get; internal set; }
		public int ChildControllerRowCount { get; internal set; }
		public GroupRowInfo ParentGroup { get; internal set; }
		public bool Expanded { get; set; }
		public object GroupValue { get; internal set; }
		public System.Collections.Generic.List<GroupRowInfo> ChildGroups { get; } = new System.Collections.Generic.List<GroupRowInfo>();
	}
}
