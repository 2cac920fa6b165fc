/*
 * Reads string constants exported from the app's own native image and caches each in a static
 * field after its first lookup.
 */
using Foundation;
using ObjCRuntime;

#nullable enable

namespace MELLEVEX {
	public static class Constants {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString? _kSFKeychainItemExceptionErrorCodeKey;

		[Field ("kSFKeychainItemExceptionErrorCodeKey", "__Internal")]
		public static NSString? kSFKeychainItemExceptionErrorCodeKey {
			get {
				// A null result leaves the field null, so the lookup runs again on the next
				// access.
				if (_kSFKeychainItemExceptionErrorCodeKey is null)
					_kSFKeychainItemExceptionErrorCodeKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kSFKeychainItemExceptionErrorCodeKey");

				return _kSFKeychainItemExceptionErrorCodeKey;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString? _kSFKeychainItemExceptionType;

		[Field ("kSFKeychainItemExceptionType", "__Internal")]
		public static NSString? kSFKeychainItemExceptionType {
			get {
				// Same lazy lookup-and-cache pattern as the error code key, applied to the
				// exception type name.
				if (_kSFKeychainItemExceptionType is null)
					_kSFKeychainItemExceptionType = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kSFKeychainItemExceptionType");

				return _kSFKeychainItemExceptionType;
			}
		}
	}
}
