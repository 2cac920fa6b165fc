/*
 * Exposes a native Objective-C object as ICdpInterface: each member sends one selector to the
 * wrapped handle and converts values between managed and native forms.
 */
using Foundation;
using ObjCRuntime;
using System;


#nullable enable

namespace MELLEVEX {
	[Register("CdpInterfaceWrapper", true)]
	sealed class CdpInterfaceWrapper : BaseWrapper, ICdpInterface {
		[Preserve (Conditional = true)]
		public CdpInterfaceWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("setConsentWithConsent:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe void SetConsent (MelleVexConsent consent)
		{
			// The enum is widened to long and then narrowed to nint, so its numeric value travels
			// as a pointer-sized argument.
			ApiDefinitions.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setConsentWithConsent:"), (nint) ((long) consent));
		}

		[Export ("setLocationWithCoordinates:expiresIn:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe void SetLocation (IMelleVexCoordinates coordinates, nint expiresIn)
		{
			// Only the coordinates' native handle crosses to the native side; expiresIn is
			// forwarded unchanged.
			var native_coordinates = coordinates.GetHandle ();

			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_IntPtr (this.Handle, Selector.GetHandle ("setLocationWithCoordinates:expiresIn:"), native_coordinates, expiresIn);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe MelleVexConsent Consent {
			[Export ("getConsent")]
			get {
				// Reverses SetConsent's conversion, casting the returned integer back to the enum
				// by its numeric value.
				return (MelleVexConsent) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getConsent"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe IMelleVexModuleIdentity Identity {
			[Export ("getIdentity")]
			get {
				// False means the returned wrapper does not take ownership of the native object.
				return Runtime.GetINativeObject<IMelleVexModuleIdentity> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getIdentity")), false)!;
			}
		}
	}
}
