/*
 * Adds a CanRespond extension method to DXTextEditBase. It sends canRespond straight to the
 * object's handle and reads the nonzero BOOL result as true.
 */
using ApiDefinition;
using ObjCRuntime;
using Foundation;
using UIKit;
using CoreAnimation;
using CoreGraphics;
using AVFoundation;
using Photos;
using CoreImage;
using CoreMedia;
using CoreVideo;
using NetworkExtension;
using AudioUnit;
using CoreLocation;
using CoreMotion;
using MediaPlayer;
using CoreText;
using CoreFoundation;
using Security;
using SceneKit;
using Network;
using CoreServices;
using ContactsUI;
using LinkPresentation;

namespace DevExpress.iOS.Editors {
	unsafe public static class DXTextEditBase_Private {
		[Export ("canRespond")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool CanRespond(this DXTextEditBase This) 
		{
			// Always uses a plain objc_msgSend on This.Handle, with no IsDirectBinding or
			// superclass branch. A null This fails at This.Handle.
			return Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("canRespond")) != 0;
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXTextEditBase");
	}
}
