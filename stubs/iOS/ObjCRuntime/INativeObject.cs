// Stand-in for ObjCRuntime.INativeObject (iOS SDK).
namespace ObjCRuntime {
	public interface INativeObject {
		NativeHandle Handle { get; }
	}

	public static class NativeObjectExtensions {
		public static NativeHandle GetHandle (this INativeObject self) => self is null ? NativeHandle.Zero : self.Handle;

		public static NativeHandle GetNonNullHandle (this INativeObject self, string argumentName)
		{
			if (self is null)
				ThrowHelper.ThrowArgumentNullException (argumentName);
			return self.Handle;
		}
	}
}
