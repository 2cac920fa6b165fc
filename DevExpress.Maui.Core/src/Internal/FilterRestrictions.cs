namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Which kinds of criteria a column's filter may be built from.
	/// </summary>
	public sealed class FilterRestrictions {
		public AllowedBinaryFilters AllowedBinaryFilters { get; }
		public AllowedBetweenFilters AllowedBetweenFilters { get; }
		public FilterRestrictions(AllowedBinaryFilters allowedBinaryFilters, AllowedBetweenFilters allowedBetweenFilters) {
			AllowedBinaryFilters = allowedBinaryFilters;
			AllowedBetweenFilters = allowedBetweenFilters;
		}
		/// <summary>
		/// Every comparison and range filter is allowed.
		/// </summary>
		/// <summary>
		/// Whether a comparison of that kind may be built.
		/// </summary>
		public bool Allow(DevExpress.Data.Filtering.BinaryOperatorType type) {
			switch(type) {
				case DevExpress.Data.Filtering.BinaryOperatorType.Equal: return AllowedBinaryFilters.HasFlag(AllowedBinaryFilters.Equals);
				case DevExpress.Data.Filtering.BinaryOperatorType.NotEqual: return AllowedBinaryFilters.HasFlag(AllowedBinaryFilters.DoesNotEqual);
				case DevExpress.Data.Filtering.BinaryOperatorType.Greater: return AllowedBinaryFilters.HasFlag(AllowedBinaryFilters.Greater);
				case DevExpress.Data.Filtering.BinaryOperatorType.GreaterOrEqual: return AllowedBinaryFilters.HasFlag(AllowedBinaryFilters.GreaterOrEqual);
				case DevExpress.Data.Filtering.BinaryOperatorType.Less: return AllowedBinaryFilters.HasFlag(AllowedBinaryFilters.Less);
				case DevExpress.Data.Filtering.BinaryOperatorType.LessOrEqual: return AllowedBinaryFilters.HasFlag(AllowedBinaryFilters.LessOrEqual);
				default: return false;
			}
		}
		public static FilterRestrictions All() => new FilterRestrictions(AllowedBinaryFilters.All, AllowedBetweenFilters.All);
	}
}
