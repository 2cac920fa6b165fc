// Stand-in for Foundation.NSValue (iOS SDK): a boxed value.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSValue", true)]
	public class NSValue : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSValue");

		protected NSValue (NSObjectFlag t) : base (t) { }
		/// <summary>
		/// Made from a handle it boxes nothing here, so the getters return default, unlike the real
		/// NSValue, which reads native bytes.
		/// </summary>
		protected internal NSValue (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		object boxed;

		internal NSValue (object value) : base (NSObjectFlag.Empty)
		{
			boxed = value;
			InitializeHandle (NativeHandle.Zero, "initWithBytes:objCType:");
		}

		public static NSValue FromCGRect (CoreGraphics.CGRect rect) => new NSValue (rect);
		public static NSValue FromCGSize (CoreGraphics.CGSize size) => new NSValue (size);
		public static NSValue FromCGPoint (CoreGraphics.CGPoint point) => new NSValue (point);
		public static NSValue FromRange (NSRange range) => new NSValue (range);

		public virtual CoreGraphics.CGRect CGRectValue => boxed is CoreGraphics.CGRect r ? r : default;
		public virtual CoreGraphics.CGSize CGSizeValue => boxed is CoreGraphics.CGSize s ? s : default;
		public virtual CoreGraphics.CGPoint CGPointValue => boxed is CoreGraphics.CGPoint p ? p : default;
		public virtual NSRange RangeValue => boxed is NSRange r ? r : default;

		internal object Boxed => boxed;
	}
}
