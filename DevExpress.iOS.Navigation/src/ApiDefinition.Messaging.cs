/*
 * Every entry point is declared twice. The objc_msgSend form sends to the object itself. The
 * objc_msgSendSuper form takes a super handle and starts the method lookup at the superclass; the
 * bindings use it when the object is a managed subclass from another assembly. For UIEdgeInsets
 * returns there are also _stret forms for non-ARM64 targets, wrapped so that callers get the value
 * back just as they do from the direct form.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ApiDefinition {
	/// <summary>
	/// Typed P/Invoke views of the Objective-C message-send entry points, one per managed signature
	/// that this assembly's bindings send. The name encodes the return type, then the argument types
	/// after the receiver and selector; bool travels as one byte, IntPtr as nint.
	/// </summary>
	internal static class Messaging {
		/// <summary>
		/// Absolute path of the Objective-C runtime library that every declaration here binds to.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// One native entry point is declared under many managed signatures. The declared return
		/// type decides how the result is read, so each signature must match the real method behind
		/// the selector.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern double Double_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern double Double_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Reads the same pointer-sized result as IntPtr_objc_msgSend, but typed as NativeHandle
		/// for object returns.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// This plain form is used only when Runtime.IsARM64CallingConvention is true, because
		/// there the struct comes back in registers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// On other targets the struct is written through a hidden first pointer, which the out
		/// parameter supplies. It is private so that callers go through the wrapper below.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static extern void UIEdgeInsets_objc_msgSend_stret (out global::UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		public static global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSend_stret (out var retval, receiver, selector);
			return retval;
		}

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static extern void UIEdgeInsets_objc_msgSendSuper_stret (out global::UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		/// <summary>
		/// The same wrapper for the superclass send, for use on non-ARM64 targets.
		/// </summary>
		public static global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSendSuper_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// An Objective-C BOOL comes back as one byte, and callers treat any nonzero value as true.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// The bool argument goes as a byte, which callers set to 1 or 0.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Double (nint receiver, nint selector, double arg1);

		/// <summary>
		/// Carries NSInteger enum values, which callers convert through long to a pointer-sized
		/// integer.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// The struct argument is passed by value. The _stret split concerns only struct returns,
		/// so no _stret form is declared for it.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIEdgeInsets (nint receiver, nint selector, global::UIKit.UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIEdgeInsets (nint receiver, nint selector, global::UIKit.UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// The binding assembly: a managed subclass from another assembly is not a direct binding.
		/// </summary>
		internal static Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
