using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
#if MELLEVEX_DEFINITION // repeat of the generated IMelleVexEvent in _.g.cs, which is built
	unsafe partial interface IMelleVexEvent {
		// @required @property (readonly, copy, nonatomic) NSString * _Nonnull id;
		[Abstract]
		[Export ("id")]
		string Id { get; }

		// @required @property (readonly, copy, nonatomic) NSString * _Nonnull name;
		[Abstract]
		[Export ("name")]
		string Name { get; }

		// @required @property (readonly, nonatomic) enum MelleVexEventCategory category;
		[Abstract]
		[Export ("category")]
		MelleVexEventCategory Category { get; }

		// @required @property (nonatomic, copy) NSDictionary<NSString *,id> * _Nullable attributes;
		[Abstract]
		[NullAllowed, Export ("attributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> Attributes { get; }
	}

#endif

	/// <summary>
	/// Wraps a native object that conforms to the event protocol but has no bound managed class, so
	/// each property is read by sending its selector straight to the native handle. Category comes
	/// back as a native integer and is cast through long to the enum. Attributes is declared
	/// nullable natively, yet the result is force-unwrapped here, so callers can still receive
	/// null.
	/// </summary>
	internal sealed unsafe class MelleVexEventWrapper : BaseWrapper, IMelleVexEvent {

		/// <summary>
		/// Kept by the linker only when the wrapper is in use; the runtime calls this constructor
		/// with an existing native handle and an ownership flag.
		/// </summary>
		[Preserve (Conditional = true)]
		public MelleVexEventWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		// @required @property (readonly, copy, nonatomic) NSString * _Nonnull id;
		[Export ("id")]
		public string Id => CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("id")));

		// @required @property (readonly, copy, nonatomic) NSString * _Nonnull name;
		[Export ("name")]
		public string Name => CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("name"))) !;

		// @required @property (readonly, nonatomic) enum MelleVexEventCategory category;
		[Export ("category")]
		public MelleVexEventCategory Category => (MelleVexEventCategory) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("category"));

		// @required @property (nonatomic, copy) NSDictionary<NSString *,id> * _Nullable attributes;
		[Export ("attributes", ArgumentSemantic.Copy)]
		public NSDictionary<NSString, NSObject> Attributes => Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("attributes")))!;
	}
}
