// Stand-in for UIKit.UIEdgeInsets (iOS SDK): insets of the four edges, with their arithmetic.
using CoreGraphics;

namespace UIKit {
	public struct UIEdgeInsets : IEquatable<UIEdgeInsets> {
		public nfloat Top;
		public nfloat Left;
		public nfloat Bottom;
		public nfloat Right;

		public static readonly UIEdgeInsets Zero;

		public UIEdgeInsets (nfloat top, nfloat left, nfloat bottom, nfloat right)
		{
			Top = top;
			Left = left;
			Bottom = bottom;
			Right = right;
		}

		public readonly CGRect InsetRect (CGRect rect) => new CGRect (rect.X + Left, rect.Y + Top, rect.Width - Left - Right, rect.Height - Top - Bottom);

		public static bool operator == (UIEdgeInsets a, UIEdgeInsets b) => a.Equals (b);
		public static bool operator != (UIEdgeInsets a, UIEdgeInsets b) => !a.Equals (b);

		public readonly bool Equals (UIEdgeInsets other) => Top == other.Top && Left == other.Left && Bottom == other.Bottom && Right == other.Right;
		public override readonly bool Equals (object obj) => obj is UIEdgeInsets i && Equals (i);
		public override readonly int GetHashCode () => HashCode.Combine (Top, Left, Bottom, Right);
		public override readonly string ToString () => $"{{{Top}, {Left}, {Bottom}, {Right}}}";
	}
}
