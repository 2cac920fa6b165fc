// Stand-in for DevExpress.Data.Filtering.CriteriaOperatorCollection (DevExpress.Data package).
using System.Collections.Generic;

namespace DevExpress.Data.Filtering {
	public class CriteriaOperatorCollection : List<CriteriaOperator> {
		public CriteriaOperatorCollection() { }
		public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> items) : base(items) { }
	}
}
