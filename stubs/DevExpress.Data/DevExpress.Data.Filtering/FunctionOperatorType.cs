// Stand-in for DevExpress.Data.Filtering.FunctionOperatorType (DevExpress.Data package).
namespace DevExpress.Data.Filtering {
	/// <summary>
	/// Only part of the library's function types.
	/// </summary>
	public enum FunctionOperatorType {
		None, Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, ToStr,
		Contains, StartsWith, EndsWith, Abs, Round, GetDate, GetTimeOfDay, DateOnly, TimeOnly, Now, Today,
	}
}
