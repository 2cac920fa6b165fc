/*
 * Presents a native object that implements the event protocol as an ISFMCEvent. Each property
 * sends its selector straight to Handle on every read. The class is sealed, so it has no
 * superclass path. The owns flag passed to BaseWrapper records whether this wrapper holds a native
 * reference of its own.
 */
using ObjCRuntime;
using Foundation;
using CoreFoundation;
using MELLEVEX;
namespace MarketingCloudSDK {
	internal sealed class QUANENOEventWrapper : BaseWrapper, ISFMCEvent
	{
		/// <summary>
		/// Conditional preservation keeps this constructor whenever the type itself survives
		/// linking, because the runtime creates wrappers through it rather than through a direct
		/// call.
		/// </summary>
		[Preserve (Conditional = true)]
		public QUANENOEventWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Key {
			[Export ("key")]
			get {
				return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("key")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string EventId {
			[Export ("eventId")]
			get {
				return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("eventId")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDictionary<NSString, NSObject> Parameters {
			[Export ("parameters")]
			get {
				// GetNSObject returns the dictionary's existing managed peer if there is one and
				// creates one otherwise; a nil native result gives null.
				return Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("parameters")));
			}
		}
	}
}
