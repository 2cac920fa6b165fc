/*
 * Gives C# access to three NSString constants that name why a text editor's text changed. Each
 * constant is read by symbol name from the process's own image the first time it is asked for,
 * then cached in a static field.
 */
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
using ContactsUI;
using LinkPresentation;

namespace DevExpress.iOS.Editors {
	public static class DXTextChangedReason {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _ItemSelected;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _Programmatic;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _UserInput;
		
		[Field ("DXTextChangedReasonItemSelected", "__Internal")]
		public static NSString ItemSelected {
			get {
				// Loads the symbol only while the cache is null, so later reads return the same
				// NSString object. If the lookup yields null, the next read tries again.
				if (_ItemSelected == null)
					_ItemSelected = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "DXTextChangedReasonItemSelected");
				return _ItemSelected;
			}
		}
		
		[Field ("DXTextChangedReasonProgrammatic", "__Internal")]
		public static NSString Programmatic {
			get {
				// Same lazy pattern as ItemSelected, under a different exported symbol name.
				if (_Programmatic == null)
					_Programmatic = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "DXTextChangedReasonProgrammatic");
				return _Programmatic;
			}
		}
		
		[Field ("DXTextChangedReasonUserInput", "__Internal")]
		public static NSString UserInput {
			get {
				// Same lazy pattern again; the three caches are filled independently of one
				// another.
				if (_UserInput == null)
					_UserInput = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "DXTextChangedReasonUserInput");
				return _UserInput;
			}
		}
	}
}
