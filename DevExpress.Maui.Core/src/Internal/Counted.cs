/*
 * Immutable pairing of a value with an integer count, shown in the debugger as "value: count".
 */
using System.Diagnostics;
namespace DevExpress.Maui.Core.Internal {
	[DebuggerDisplay("{Value}: {Count}")]
	public struct Counted<TValue> {
		public Counted(TValue value, int count) {
			Value = value;
			Count = count;
		}
		public TValue Value { get; }
		public int Count { get; }
	}
}
