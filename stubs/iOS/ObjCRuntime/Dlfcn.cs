// Stand-in for ObjCRuntime.Dlfcn (iOS SDK): native constants looked up by symbol. The frameworks'
// symbols are absent here, so lookups answer nil / 0 as a missing symbol does; a string constant is
// the symbol's name, one NSString per symbol, so it still works as a unique key.
using Foundation;

namespace ObjCRuntime {
	public static class Dlfcn {
		public const int RTLD_LAZY = 1;

		public static IntPtr dlopen (string path, int mode) => IntPtr.Zero;
		public static IntPtr dlsym (IntPtr handle, string symbol) => IntPtr.Zero;
		public static int dlclose (IntPtr handle) => 0;

		static readonly System.Collections.Concurrent.ConcurrentDictionary<string, NSString> constants = new ();

		public static NSString GetStringConstant (IntPtr handle, string symbol) => symbol is null ? null : constants.GetOrAdd (symbol, s => new NSString (s));
		public static IntPtr GetIntPtr (IntPtr handle, string symbol) => IntPtr.Zero;
		public static nint GetNInt (IntPtr handle, string symbol) => 0;
		public static nuint GetNUInt (IntPtr handle, string symbol) => 0;
		public static nfloat GetNFloat (IntPtr handle, string symbol) => 0;
		public static double GetDouble (IntPtr handle, string symbol) => 0;
		public static float GetFloat (IntPtr handle, string symbol) => 0;
		public static int GetInt32 (IntPtr handle, string symbol) => 0;
		public static long GetInt64 (IntPtr handle, string symbol) => 0;
		public static NSNumber GetNSNumber (IntPtr handle, string symbol) => null;
		public static IntPtr GetIndirect (IntPtr handle, string symbol) => IntPtr.Zero;
	}
}
