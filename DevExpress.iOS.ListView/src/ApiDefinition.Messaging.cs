/*
 * Declares typed entry points into the Objective-C runtime's message-send functions so that
 * generated bindings can call native selectors with fixed managed signatures. Each binding
 * property or method picks a pair: the objc_msgSend form with the object's Handle when
 * IsDirectBinding is true (the instance's type lives in this_assembly), otherwise the
 * objc_msgSendSuper form with SuperHandle, which sends to the superclass implementation so that a
 * managed subclass's own override is not dispatched to again. A call must use the entry whose
 * return and argument types match the selector's native signature, because the marshaller reads
 * results and places arguments by these declared types.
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
		/// Every import below resolves against this one library path, so changing it moves all
		/// entry points at once.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// A double result is read as a floating-point value; the DeltaX, OffsetY and similar
		/// getters depend on this entry rather than the IntPtr one.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern double Double_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern double Double_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// Object results come back as raw handles; callers turn them into managed objects with
		/// Runtime.GetNSObject&lt;T&gt;, as the Promise and delegate getters do.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int_IntPtr (nint receiver, nint selector, int arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		/// <summary>
		/// Getters turn the byte into bool with ret != 0, so any nonzero byte reads as true.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_int_IntPtr (nint receiver, nint selector, int arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		/// <summary>
		/// A 32-bit int result, used for row indexes and SpanCount; it is not the pointer-sized
		/// nint.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Double (nint receiver, nint selector, double arg1);

		/// <summary>
		/// Enum values travel as nint: setters widen with (IntPtr)(long) value, and getters cast
		/// the result back through long, as Orientation does.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		/// <summary>
		/// Besides object handles, this parameter also carries block addresses: Then and the other
		/// block-taking methods pass the address of a block held on the managed stack and dispose
		/// it in finally right after the call, so the address is valid only while the call runs.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, nint arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, byte arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3);

		/// <summary>
		/// Setters and HideSwipeItems pass exactly 1 for true and 0 for false.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int (nint receiver, nint selector, int arg1);

		/// <summary>
		/// The CGPoint is passed by value as a struct between an int and a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_CGPoint_NativeHandle (nint receiver, nint selector, int arg1, global::CoreGraphics.CGPoint arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_IntPtr (nint receiver, nint selector, int arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int_IntPtr (nint receiver, nint selector, int arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int_IntPtr (nint receiver, nint selector, int arg1, int arg2, nint arg3);

		/// <summary>
		/// Matches MoveItem: two int indexes, two block addresses and an animation byte; both
		/// blocks are checked for null before this call is reached.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int_NativeHandle_NativeHandle_bool (nint receiver, nint selector, int arg1, int arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, byte arg5);

		/// <summary>
		/// The superclass form of the same five-argument send, used when the instance is a managed
		/// subclass from another assembly.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int_int_NativeHandle_NativeHandle_bool (nint receiver, nint selector, int arg1, int arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, byte arg5);

		/// <summary>
		/// The binding assembly: a managed subclass from another assembly is not a direct binding.
		/// </summary>
		internal static Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
