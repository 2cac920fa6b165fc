// Stand-in for DevExpress.Data.SubstituteFilterEventArgs (DevExpress.Data).
using System;
using DevExpress.Data.Filtering;
namespace DevExpress.Data {
	/// <summary>Lets the client replace the filter before it is applied.</summary>
	public class SubstituteFilterEventArgs : EventArgs {
		public SubstituteFilterEventArgs(CriteriaOperator filter) { Filter = filter; }
		public CriteriaOperator Filter { get; set; }
	}
}
