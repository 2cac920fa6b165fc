// Stand-in for DevExpress.Data.Filtering.CriteriaParserException (DevExpress.Data package).
using System;

namespace DevExpress.Data.Filtering {
	public class CriteriaParserException : Exception {
		public int Position { get; }
		public CriteriaParserException(string message, int position) : base(message + " at position " + position) {
			Position = position;
		}
	}
}
