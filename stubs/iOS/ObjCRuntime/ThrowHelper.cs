// Stand-in for ObjCRuntime.ThrowHelper (iOS SDK).
namespace ObjCRuntime {
	public static class ThrowHelper {
		public static void ThrowArgumentNullException (string argumentName) => throw new ArgumentNullException (argumentName);
		public static void ThrowArgumentNullException (string argumentName, string message) => throw new ArgumentNullException (argumentName, message);
		public static void ThrowArgumentException (string message) => throw new ArgumentException (message);
		public static void ThrowArgumentException (string argumentName, string message) => throw new ArgumentException (message, argumentName);
		public static void ThrowArgumentOutOfRangeException (string argumentName, string message) => throw new ArgumentOutOfRangeException (argumentName, message);
		public static void ThrowObjectDisposedException (object o) => throw new ObjectDisposedException (o?.GetType ().ToString ());
	}
}
