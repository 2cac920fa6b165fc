// Stand-in for ObjCRuntime.NMath (iOS SDK): math on nfloat.
namespace ObjCRuntime {
	public static class NMath {
		public static readonly nfloat PI = (nfloat) Math.PI;
		public static nfloat Min (nfloat a, nfloat b) => a < b ? a : b;
		public static nfloat Max (nfloat a, nfloat b) => a > b ? a : b;
		public static nfloat Abs (nfloat a) => a < 0 ? -a : a;
	}
}
