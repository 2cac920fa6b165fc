// Stand-in for UIKit.UIOffset (iOS SDK).
namespace UIKit {
	/// <summary>
	/// A horizontal and vertical offset, equal when both parts match.
	/// </summary>
	public struct UIOffset : IEquatable<UIOffset> {
		public nfloat Horizontal;
		public nfloat Vertical;

		public static readonly UIOffset Zero;

		public UIOffset (nfloat horizontal, nfloat vertical)
		{
			Horizontal = horizontal;
			Vertical = vertical;
		}

		public static bool operator == (UIOffset left, UIOffset right) => left.Equals (right);
		public static bool operator != (UIOffset left, UIOffset right) => !left.Equals (right);

		public readonly bool Equals (UIOffset other) => Horizontal == other.Horizontal && Vertical == other.Vertical;
		public override readonly bool Equals (object obj) => obj is UIOffset o && Equals (o);
		public override readonly int GetHashCode () => HashCode.Combine (Horizontal, Vertical);
	}
}
