// Stand-in for DevExpress.Data.Filtering.BetweenOperator (DevExpress.Data package).
using System;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// [x] Between(begin, end): both ends included.
	/// </summary>
	public class BetweenOperator : CriteriaOperator {
		public CriteriaOperator TestExpression { get; set; }
		public CriteriaOperator BeginExpression { get; set; }
		public CriteriaOperator EndExpression { get; set; }
		public BetweenOperator() { }
		public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression) {
			TestExpression = testExpression;
			BeginExpression = beginExpression;
			EndExpression = endExpression;
		}
		public BetweenOperator(string testProperty, CriteriaOperator beginExpression, CriteriaOperator endExpression) : this(new OperandProperty(testProperty), beginExpression, endExpression) { }
		public BetweenOperator(string testProperty, object beginValue, object endValue) : this(new OperandProperty(testProperty), beginValue as CriteriaOperator ?? new OperandValue(beginValue), endValue as CriteriaOperator ?? new OperandValue(endValue)) { }
		public override string ToString() => ToOperandString(TestExpression) + " Between(" + CriteriaOperator.ToString(BeginExpression) + ", " + CriteriaOperator.ToString(EndExpression) + ")";
		public override object Evaluate(Func<string, object> getValue) {
			object v = TestExpression?.Evaluate(getValue), b = BeginExpression?.Evaluate(getValue), e = EndExpression?.Evaluate(getValue);
			if(v == null || b == null || e == null)
				return false;
			return EvalHelpers.Compare(v, b) >= 0 && EvalHelpers.Compare(v, e) <= 0;
		}
	}
}
