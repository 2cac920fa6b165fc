// Stand-in for DevExpress.Data.Helpers.IListWrapper (DevExpress.Data).
using System;
namespace DevExpress.Data.Helpers {
	/// <summary>A list that wraps another list and reports the wrapped list's type.</summary>
	public interface IListWrapper {
		Type WrappedListType { get; }
	}
}
