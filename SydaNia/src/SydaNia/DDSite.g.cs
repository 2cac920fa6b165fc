namespace SydaNia {
	/// <summary>
	/// The intake site the SDK uploads to; each site is a class getter, as with DDTrackingConsent.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia6DDSite", true)]
	public class DDSite : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDSite (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDSite).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDSite (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDSite).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDSite Us1 {
			[Foundation.Export ("us1")]
			get {
				return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDSite> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("us1")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia6DDSite");
	}
}
