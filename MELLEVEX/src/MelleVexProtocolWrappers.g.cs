using System;

using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// Wrappers the protocol interfaces in _.g.cs name (WrapperType): they wrap a native object that
	// conforms to the protocol but has no bound class, sending each member straight to its handle.

	internal sealed class MelleVexBehaviorObserverWrapper : BaseWrapper, IMelleVexBehaviorObserver {
		[Preserve (Conditional = true)]
		public MelleVexBehaviorObserverWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("onBehaviorWithBehavior:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnBehavior (MelleVexBehavior behavior)
		{
			var __behavior = behavior.GetNonNullHandle (nameof (behavior));
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("onBehaviorWithBehavior:"), __behavior);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSSet<NSNumber> BehaviorTypesToObserve {
			[Export ("behaviorTypesToObserve", ArgumentSemantic.Copy)]
			get {
				return Runtime.GetNSObject<NSSet<NSNumber>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("behaviorTypesToObserve")))!;
			}
		}
	}

	internal sealed class MelleVexCoordinatesWrapper : BaseWrapper, IMelleVexCoordinates {
		[Preserve (Conditional = true)]
		public MelleVexCoordinatesWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public double Latitude {
			[Export ("latitude")]
			get {
				return ApiDefinitions.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("latitude"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public double Longitude {
			[Export ("longitude")]
			get {
				return ApiDefinitions.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("longitude"));
			}
		}
	}

	internal sealed class QUANENOModuleWrapper : BaseWrapper, ISFMCModule {
		[Preserve (Conditional = true)]
		public QUANENOModuleWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexModuleName Name {
			[Export ("name")]
			get {
				return (MelleVexModuleName) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("name"));
			}
		}
	}

	internal sealed class MelleVexIdentityEventProtocolWrapper : BaseWrapper, IMelleVexIdentityEventProtocol {
		[Preserve (Conditional = true)]
		public MelleVexIdentityEventProtocolWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string ProfileId {
			[Export ("profileId")]
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("profileId")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDictionary<NSString, NSString> ProfileAttributes {
			[Export ("profileAttributes", ArgumentSemantic.Copy)]
			get {
				return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("profileAttributes")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDictionary<NSString, NSObject> Attributes {
			[Export ("attributes", ArgumentSemantic.Copy)]
			get {
				return Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("attributes")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Id {
			[Export ("id")]
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("id")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Name {
			[Export ("name")]
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("name")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexEventCategory Category {
			[Export ("category")]
			get {
				return (MelleVexEventCategory) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("category"));
			}
		}
	}
}
