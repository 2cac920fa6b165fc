// Stand-in for DevExpress.Data.OperationCompleted (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>Called when a (possibly deferred) data operation has finished, with its result.</summary>
	public delegate void OperationCompleted(object arguments);
}
