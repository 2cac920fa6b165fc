/*
 * Creates native MivaFenLayoutItem objects either with plain init or with a width, a minimum and
 * maximum width, two flags and a fixed style, all passed unchanged to the native initializer. As
 * in the other wrappers, IsDirectBinding is set in every constructor and picks between sending to
 * the object and sending to its superclass. No getters are declared, so the values given at
 * construction cannot be read back through this type.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// Holds the size settings for one column or row. Instances are passed in arrays to
	/// MivaFenLayoutSettings.
	/// </summary>
	[Foundation.RegisterAttribute ("MivaFenLayoutItem", true)]
	public class MivaFenLayoutItem : Foundation.NSObject {
		/// <summary>
		/// Native class handle, looked up by name once for this type and returned by ClassHandle.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenLayoutItem");
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		[Foundation.Export ("init")]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenLayoutItem () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Leaves native initialization to a subclass; only IsDirectBinding is set.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected MivaFenLayoutItem (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native layout item that already exists, with no init message sent.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected internal MivaFenLayoutItem (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// No range checks happen on the managed side; the three doubles and fixedStyle reach the
		/// native initializer exactly as given.
		/// </summary>
		[Foundation.Export ("initWithWidth:andMinWidth:andMaxWidth:andIsStar:andIsAuto:andFixedStyle:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenLayoutItem (double width, double minWidth, double maxWidth, bool isStar, bool isAuto, long fixedStyle) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The flags are passed as bytes, 1 for true and 0 for false; for example, isStar
				// true and isAuto false send 1 and 0. fixedStyle travels as a 64-bit integer.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_Double_Double_Double_bool_bool_Int64 (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithWidth:andMinWidth:andMaxWidth:andIsStar:andIsAuto:andFixedStyle:"), width, minWidth, maxWidth, isStar ? (byte) 1 : (byte) 0, isAuto ? (byte) 1 : (byte) 0, fixedStyle), "initWithWidth:andMinWidth:andMaxWidth:andIsStar:andIsAuto:andFixedStyle:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_Double_Double_Double_bool_bool_Int64 (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithWidth:andMinWidth:andMaxWidth:andIsStar:andIsAuto:andFixedStyle:"), width, minWidth, maxWidth, isStar ? (byte) 1 : (byte) 0, isAuto ? (byte) 1 : (byte) 0, fixedStyle), "initWithWidth:andMinWidth:andMaxWidth:andIsStar:andIsAuto:andFixedStyle:");
			}
		}
	} /* class MivaFenLayoutItem */
}
