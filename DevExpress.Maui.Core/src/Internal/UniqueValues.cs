using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The distinct values of a column for a filter list: either plain values or values with
	/// their row counts. Empty carries no list at all.
	/// </summary>
	public sealed class UniqueValues {
		public static readonly UniqueValues Empty = new UniqueValues(null);
		public Either<ReadOnlyCollection<object>, ReadOnlyCollection<Counted<object>>>? Value { get; }
		UniqueValues(Either<ReadOnlyCollection<object>, ReadOnlyCollection<Counted<object>>>? value) {
			Value = value;
		}
		public static UniqueValues FromValues(object[] values) =>
			values == null ? Empty : new UniqueValues(Either.AsLeft(new ReadOnlyCollection<object>(values)));
		public static UniqueValues FromCountedValues(ReadOnlyCollection<Counted<object>> values) =>
			values == null ? Empty : new UniqueValues(Either.AsRight(values));
		public static UniqueValues FromValuesAndCounts(ReadOnlyCollection<Counted<object>> values) => FromCountedValues(values);
	}
}
