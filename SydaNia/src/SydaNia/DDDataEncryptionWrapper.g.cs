using ObjCRuntime;

namespace SydaNia {
	internal sealed class DDDataEncryptionWrapper : BaseWrapper, IDDDataEncryption {
		[global::Foundation.Preserve (Conditional = true)]
		public DDDataEncryptionWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}
		[global::Foundation.Export ("encryptWithData:error:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public unsafe global::Foundation.NSData EncryptWithData (global::Foundation.NSData data, out global::Foundation.NSError error)
		{
			var nsObjectData = data.GetNonNullHandle ("data");
			NativeHandle errorHandle = NativeHandle.Zero;
			var __ret = Runtime.GetNSObject<global::Foundation.NSData> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, Selector.GetHandle ("encryptWithData:error:"), nsObjectData, &errorHandle));
			error = Runtime.GetNSObject<global::Foundation.NSError> (errorHandle);
			return __ret;
		}
		[global::Foundation.Export ("decryptWithData:error:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public unsafe global::Foundation.NSData DecryptWithData (global::Foundation.NSData data, out global::Foundation.NSError error)
		{
			var nsObjectData = data.GetNonNullHandle ("data");
			NativeHandle errorHandle = NativeHandle.Zero;
			var __ret = Runtime.GetNSObject<global::Foundation.NSData> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, Selector.GetHandle ("decryptWithData:error:"), nsObjectData, &errorHandle));
			error = Runtime.GetNSObject<global::Foundation.NSError> (errorHandle);
			return __ret;
		}
	}
}
