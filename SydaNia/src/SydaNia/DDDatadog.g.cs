namespace SydaNia {
	/// <summary>
	/// The SDK's entry class: every member is a class method sent to the native class.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia9DDDatadog", true)]
	public class DDDatadog : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDDatadog (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDDatadog).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDDatadog (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDDatadog).Assembly;
		}

		[Foundation.Export ("initializeWithConfiguration:trackingConsent:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void InitializeWithConfiguration (SydaNia.DDConfiguration configuration, SydaNia.DDTrackingConsent trackingConsent)
		{
			ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (configuration, "configuration");
			// The consent objects come from class getters; a nil one is passed on as nil.
			ObjCRuntime.NativeHandle arg1 = ObjCRuntime.NativeObjectExtensions.GetHandle (trackingConsent);
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("initializeWithConfiguration:trackingConsent:"), arg0, arg1);
		}

		[Foundation.Export ("setTrackingConsentWithConsent:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetTrackingConsentWithConsent (SydaNia.DDTrackingConsent consent)
		{
			ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetHandle (consent);
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("setTrackingConsentWithConsent:"), arg0);
		}

		[Foundation.Export ("setUserInfoWithId:name:email:extraInfo:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetUserInfoWithId (string id, string name, string email, Foundation.NSDictionary<Foundation.NSString, Foundation.NSObject> extraInfo)
		{
			// Id, name and email are nullable natively: a null string goes over as nil.
			var nsid = CoreFoundation.CFString.CreateNative (id);
			var nsname = CoreFoundation.CFString.CreateNative (name);
			var nsemail = CoreFoundation.CFString.CreateNative (email);
			ObjCRuntime.NativeHandle arg3 = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (extraInfo, "extraInfo");
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("setUserInfoWithId:name:email:extraInfo:"), nsid, nsname, nsemail, arg3);
			CoreFoundation.CFString.ReleaseNative (nsid);
			CoreFoundation.CFString.ReleaseNative (nsname);
			CoreFoundation.CFString.ReleaseNative (nsemail);
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDSDKVerbosityLevel VerbosityLevel {
			[Foundation.Export ("verbosityLevel")]
			get {
				return (SydaNia.DDSDKVerbosityLevel) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("verbosityLevel"));
			}
			[Foundation.Export ("setVerbosityLevel:")]
			set {
				ApiDefinitions.Messaging.void_objc_msgSend_IntPtr (class_ptr, ObjCRuntime.Selector.GetHandle ("setVerbosityLevel:"), (System.IntPtr) (long) value);
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia9DDDatadog");
	}
}
