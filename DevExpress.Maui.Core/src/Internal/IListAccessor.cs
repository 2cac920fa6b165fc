namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Read access by index to any collection CollectionWrapper wraps.
	/// </summary>
	public interface IListAccessor {
		object this[int index] { get; }
		int Count { get; }
		int IndexOf(object value);
	}
}
