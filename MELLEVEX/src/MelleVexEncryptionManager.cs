using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// @interface MelleVexEncryptionManager : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexEncryptionManager
	{
		// -(NSString * _Nullable)decryptWithStringData:(NSData * _Nonnull)stringData;
		[Export ("decryptWithStringData:")]
		[return: NullAllowed]
		string Decrypt (NSData stringData);

		// -(NSData * _Nullable)encryptWithString:(NSString * _Nonnull)value;
		[Export ("encryptWithString:")]
		[return: NullAllowed]
		NSData Encrypt (string value);
	}
}
