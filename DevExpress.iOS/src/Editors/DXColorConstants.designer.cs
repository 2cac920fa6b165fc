namespace DevExpress.iOS.Editors {
	using System;
	using System.Runtime.InteropServices;
	using UIKit;
	using Foundation;
	using ObjCRuntime;
	
	/// <summary>
	///		The class provides access to the values of color constants used in the DevExpress iOS controls.
	/// </summary>
	public static partial class DXColorConstants {
		#region Fields internal
		[Field("kDXControlColor", "__Internal")]
		internal static IntPtr ControlColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXControlColor");
				return ret;
			}
		}
		
		[Field("kDXAlphaForDisabledColor", "__Internal")]
		public static System.Runtime.InteropServices.NFloat DisabledColorAlpha {
			get {
				System.Runtime.InteropServices.NFloat ret;
				ret = Dlfcn.GetNFloat (Libraries.__Internal.Handle, "kDXAlphaForDisabledColor");
				return ret;
			}
		}
		
		[Field("kDXDisabledControlColor", "__Internal")]
		internal static IntPtr DisabledControlColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXDisabledControlColor");
				return ret;
			}
		}
		
		[Field("kDXDisabledLabelColor", "__Internal")]
		internal static IntPtr DisabledLabelColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXDisabledLabelColor");
				return ret;
			}
		}
		
		[Field("kDXDisabledSelectedControlColor", "__Internal")]
		internal static IntPtr DisabledSelectedControlColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXDisabledSelectedControlColor");
				return ret;
			}
		}
		
		[Field("kDXAlphaForHighlightedColor", "__Internal")]
		public static System.Runtime.InteropServices.NFloat HighlightedColorAlpha {
			get {
				System.Runtime.InteropServices.NFloat ret;
				ret = Dlfcn.GetNFloat (Libraries.__Internal.Handle, "kDXAlphaForHighlightedColor");
				return ret;
			}
		}
		
		[Field("kDXHighlightedControlColor", "__Internal")]
		internal static IntPtr HighlightedControlColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXHighlightedControlColor");
				return ret;
			}
		}
		
		[Field("kDXHighlightedSelectedControlColor", "__Internal")]
		internal static IntPtr HighlightedSelectedControlColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXHighlightedSelectedControlColor");
				return ret;
			}
		}
		
		[Field("kDXLabelColor", "__Internal")]
		internal static IntPtr LabelColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXLabelColor");
				return ret;
			}
		}
		
		[Field("kDXSelectedControlColor", "__Internal")]
		internal static IntPtr SelectedControlColorPtr {
			get {
				IntPtr ret;
				ret = Dlfcn.GetIntPtr (Libraries.__Internal.Handle, "kDXSelectedControlColor");
				return ret;
			}
		}
		#endregion

		#region Properties

		/// <summary>
		///		The normal state color for the DevExpress iOS controls.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor ControlColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (ControlColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The color applied in the normal state for the DevExpress iOS controls that support the selection.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor SelectedControlColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (SelectedControlColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The color applied in the highlighted state for the DevExpress iOS controls.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor HighlightedControlColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (HighlightedControlColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The color applied in the highlighted state for the DevExpress iOS controls that support the selection.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor HighlightedSelectedControlColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (HighlightedSelectedControlColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The color applied in the disabled state for the DevExpress iOS controls.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor DisabledControlColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (DisabledControlColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The color applied in the disabled state for the DevExpress iOS controls that support the selection.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor DisabledSelectedControlColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (DisabledSelectedControlColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The label color for the DevExpress iOS controls.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor LabelColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (LabelColorPtr);
				return ret;
			}
		}
		
		/// <summary>
		///		The label color applied in the disabled state for the DevExpress iOS controls.
		/// </summary>
		/// <value>The value of this property is an UIColor class instance.</value>
		public static UIColor DisabledLabelColor {
			get {
				UIColor ret;
				ret = Runtime.GetNSObject<UIColor> (DisabledLabelColorPtr);
				return ret;
			}
		}
		#endregion
	}
}
