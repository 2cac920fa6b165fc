// Stand-in for the CriteriaOperator null test of DevExpress.Data.Filtering (DevExpress.Data).
namespace DevExpress.Data.Filtering {
	public static class CriteriaOperatorExtensions {
		/// <summary>True when the criteria is a null reference (CriteriaOperator overloads ==, so == null may not be that).</summary>
		public static bool ReferenceEqualsNull(this CriteriaOperator criteria) => ReferenceEquals(criteria, null);
	}
}
