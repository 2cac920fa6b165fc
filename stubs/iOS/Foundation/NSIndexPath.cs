// Stand-in for Foundation.NSIndexPath (iOS SDK): a path of indexes (section and row / item).
using ObjCRuntime;

namespace Foundation {
	[Register ("NSIndexPath", true)]
	public class NSIndexPath : NSObject, IEquatable<NSIndexPath> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSIndexPath");

		readonly nuint [] indexes;

		NSIndexPath (nuint [] indexes) : base (NSObjectFlag.Empty)
		{
			this.indexes = indexes;
			InitializeHandle (NativeHandle.Zero, "initWithIndexes:length:");
		}

		public NSIndexPath () : this (Array.Empty<nuint> ()) { }

		/// <summary>
		/// A path made from a handle has no indexes here, so Section and Row read 0, while the real
		/// class reads the native path.
		/// </summary>
		protected internal NSIndexPath (NativeHandle handle) : base (handle) { indexes = Array.Empty<nuint> (); }

		public override NativeHandle ClassHandle => class_ptr;

		public static NSIndexPath FromIndex (nuint index) => new NSIndexPath (new [] { index });
		public static NSIndexPath Create (params int [] indexes) => new NSIndexPath (indexes.Select (i => (nuint) i).ToArray ());
		public static NSIndexPath FromRowSection (nint row, nint section) => new NSIndexPath (new [] { (nuint) section, (nuint) row });
		public static NSIndexPath FromItemSection (nint item, nint section) => new NSIndexPath (new [] { (nuint) section, (nuint) item });

		public nint Length => indexes.Length;
		public nuint IndexAtPosition (nint position) => position >= 0 && position < indexes.Length ? indexes [position] : nuint.MaxValue;
		public nuint [] GetIndexes () => (nuint []) indexes.Clone ();

		public NSIndexPath IndexPathByAddingIndex (nuint index) => new NSIndexPath (indexes.Append (index).ToArray ());

		// As in the iOS bindings, Section, Row and Item are int; LongSection and LongRow are nint.
		public int Section => indexes.Length > 0 ? (int) indexes [0] : 0;
		public int Row => indexes.Length > 1 ? (int) indexes [1] : 0;
		public int Item => Row;
		public nint LongSection => Section;
		public nint LongRow => Row;

		public bool Equals (NSIndexPath other) => other is not null && indexes.SequenceEqual (other.indexes);
		public override bool Equals (object obj) => obj is NSIndexPath p && Equals (p);
		public override int GetHashCode () => indexes.Aggregate (17, (h, i) => h * 31 + i.GetHashCode ());
		public int Compare (NSIndexPath other)
		{
			for (int i = 0; i < Math.Min (indexes.Length, other.indexes.Length); i++)
				if (indexes [i] != other.indexes [i])
					return indexes [i] < other.indexes [i] ? -1 : 1;
			return indexes.Length.CompareTo (other.indexes.Length);
		}
		public override string Description => "{length = " + indexes.Length + ", path = " + string.Join (" - ", indexes) + "}";
	}
}
