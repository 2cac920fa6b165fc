// Stand-in for UIKit.NSTextStorage (iOS SDK): the attributed text that layout managers lay out.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("NSTextStorage", true)]
	public class NSTextStorage : NSMutableAttributedString {
		readonly List<NSLayoutManager> layoutManagers = new ();

		public NSTextStorage () { }
		public NSTextStorage (string str) : base (str) { }
		protected NSTextStorage (NSObjectFlag t) : base (t) { }
		protected internal NSTextStorage (NativeHandle handle) : base (handle) { }

		public virtual NSLayoutManager [] LayoutManagers => layoutManagers.ToArray ();

		public virtual void AddLayoutManager (NSLayoutManager obj)
		{
			if (obj is null || layoutManagers.Contains (obj))
				return;
			layoutManagers.Add (obj);
			obj.TextStorage = this;
		}

		public virtual void RemoveLayoutManager (NSLayoutManager obj)
		{
			if (layoutManagers.Remove (obj))
				obj.TextStorage = null;
		}

		/// <summary>Replaces the text (and attributes) with <paramref name="str"/>'s.</summary>
		public virtual void SetString (NSAttributedString str)
		{
			// Layout managers are not sent an edit notification here, unlike TextKit; each reads
			// the new text when next asked.
			value = str?.Value ?? string.Empty;
			ranges.Clear ();
			if (str is not null) {
				foreach (var kv in str.attributes)
					ranges.Add ((new NSRange (0, value.Length), kv.Key as NSString ?? new NSString (kv.Key.ToString ()), kv.Value));
				ranges.AddRange (str.ranges);
			}
		}
	}
}
