/*
 * Wraps a native column-settings object that places a column in a grid layout by row, column and
 * their spans, with width limits and a star flag given at construction. Each constructor first
 * sets IsDirectBinding, then sends an init selector and stores the returned handle. Every property
 * getter and setter then picks either a direct message or a message to the superclass, based on
 * that same flag.
 */
using System.ComponentModel;
using ApiDefinition;
using CoreGraphics;
using CoreText;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// Binds the native MivaFenColumnSettings class; each property reads or writes the native object
	/// directly, so values are not cached on the managed side.
	/// </summary>
	[Register("MivaFenColumnSettings", true)]
	public class MivaFenColumnSettings : MivaFenLayoutItem {
		/// <summary>
		/// The native class handle is looked up once, when the type is first used. ClassHandle then
		/// reuses it to tell the runtime which native class backs this managed type.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenColumnSettings");
		
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenColumnSettings () : base ((NSObjectFlag)0)
		{
			// True only when the runtime type is declared in this binding assembly. A managed
			// subclass from another assembly gets false, so its messages go to the native
			// superclass implementation instead of back into the subclass's own exported
			// overrides.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The NSObjectFlag base constructor skips native initialization. This init call
				// therefore creates the native object, and InitializeHandle binds it to this
				// instance.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass skip the native init and run its own initializer; no message is sent
		/// here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenColumnSettings (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an already existing native instance, given by its handle, without sending any
		/// init.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenColumnSettings (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// The initializer takes a row but no column, so Column and the two spans are set
		/// afterwards through the properties.
		/// </summary>
		[Export ("initWithWidth:andMinWidth:andMaxWidth:andIsStar:andRow:andFixedStyle:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MivaFenColumnSettings (double width, double minWidth, double maxWidth, bool isStar, int row, long fixedStyle) : base ((NSObjectFlag)0)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// Native BOOL is passed as a byte, so isStar becomes 1 or 0. The managed side does
				// no range or ordering check on width, minWidth and maxWidth before the call.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_Double_Double_Double_bool_int_Int64 (this.Handle, Selector.GetHandle ("initWithWidth:andMinWidth:andMaxWidth:andIsStar:andRow:andFixedStyle:"), width, minWidth, maxWidth, isStar ? (byte) 1 : (byte) 0, row, fixedStyle), "initWithWidth:andMinWidth:andMaxWidth:andIsStar:andRow:andFixedStyle:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_Double_Double_Double_bool_int_Int64 (this.SuperHandle, Selector.GetHandle ("initWithWidth:andMinWidth:andMaxWidth:andIsStar:andRow:andFixedStyle:"), width, minWidth, maxWidth, isStar ? (byte) 1 : (byte) 0, row, fixedStyle), "initWithWidth:andMinWidth:andMaxWidth:andIsStar:andRow:andFixedStyle:");
			}
		}

		/// <summary>
		/// Column, ColumnSpan, Row and RowSpan read and write the native object on every access,
		/// with no managed validation. For example, setting Column to -1 passes -1 straight to
		/// setColumn:.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int Column {
			[Export ("column")]
			get {
				if (IsDirectBinding) {
					return Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("column"));
				} else {
					return Messaging.int_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("column"));
				}
			}
			[Export ("setColumn:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("setColumn:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setColumn:"), value);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int ColumnSpan {
			[Export ("columnSpan")]
			get {
				if (IsDirectBinding) {
					return Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("columnSpan"));
				} else {
					return Messaging.int_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("columnSpan"));
				}
			}
			[Export ("setColumnSpan:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("setColumnSpan:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setColumnSpan:"), value);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int Row {
			[Export ("row")]
			get {
				if (IsDirectBinding) {
					return Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("row"));
				} else {
					return Messaging.int_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("row"));
				}
			}
			[Export ("setRow:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("setRow:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setRow:"), value);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int RowSpan {
			[Export ("rowSpan")]
			get {
				if (IsDirectBinding) {
					return Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("rowSpan"));
				} else {
					return Messaging.int_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("rowSpan"));
				}
			}
			[Export ("setRowSpan:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("setRowSpan:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setRowSpan:"), value);
				}
			}
		}
	}
}
