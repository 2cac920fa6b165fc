/*
 * Declares typed P/Invoke bindings to the Objective-C runtime's message-send functions, so managed
 * code can call an Objective-C method given a receiver and a selector. Each extern pairs an
 * objc_msgSend form with an objc_msgSendSuper form of the same shape. EntryPoint maps the many C#
 * names onto a few native symbols, so one native function is reached through many fixed
 * prototypes. Callers must pick the overload whose argument and return types match the target
 * method exactly, because the runtime passes registers through unchanged. The UIEdgeInsets group
 * adds _stret entries and managed wrappers that turn a caller-buffer return into a normal return
 * value.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace ApiDefinitions {
	/// <summary>
	/// Each extern's name encodes its shape: the return type, then the native function, then the
	/// argument types in order. For example, NativeHandle_objc_msgSend_NativeHandle_IntPtr returns
	/// a handle and takes a handle and then an nint after the receiver and selector. C# cannot
	/// overload on return type alone, so IntPtr_objc_msgSend and NativeHandle_objc_msgSend need
	/// separate names even though their parameters are the same. When adding a signature, add both
	/// members of the pair with matching parameter lists.
	/// </summary>
	internal static class Messaging {
		/// <summary>
		/// Absolute path of the Objective-C runtime library on Apple platforms; every DllImport in
		/// the class names this constant, so it decides where all the sends resolve.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// Simplest form: receiver and selector only, with the result read back as a raw
		/// pointer-sized value. A zero receiver is legal in Objective-C, and messaging nil returns
		/// zero for a pointer result rather than failing.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend (nint receiever, nint selector);

		/// <summary>
		/// For the super-sends, the first argument is not the object itself but the address of an
		/// objc_super structure that holds the receiver and the class to start method lookup from.
		/// A plain object handle passed here would be read as that structure.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper (nint receiever, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_IntPtr (nint receiever, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_IntPtr (nint receiever, nint selector, nint arg1);

		/// <summary>
		/// Same pointer-sized result as the nint form above, but typed as a NativeHandle rather
		/// than a bare nint.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// A void send discards whatever the method leaves in the return register, so it suits
		/// methods that return nothing or whose result is not needed.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// BOOL results come back as a byte rather than a bool because default P/Invoke marshalling
		/// treats bool as a four-byte Win32 BOOL, which would read bits the Objective-C method
		/// never set. Test the byte against zero.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Outgoing BOOL arguments are also passed as a byte, for the same reason: pass 1 for YES
		/// and 0 for NO.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// nuint result for unsigned pointer-sized values such as NSUInteger. Reading the same
		/// value through the nint form would turn anything above the signed maximum into a negative
		/// number.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nuint UIntPtr_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nuint UIntPtr_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// int arguments and results are 32 bits wide, so they fit methods declared with a C int.
		/// NSInteger is pointer-sized on 64-bit targets and needs the nint forms instead.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// A double result comes back in a floating-point register. A double-returning method must
		/// therefore be read through this form, because the integer forms would read a different
		/// register.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern double Double_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern double Double_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, nint arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, nint arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		/// <summary>
		/// The widest send here. Receiver, selector and six arguments make eight integer-class
		/// values, which exactly fill the eight argument registers on arm64; x86-64 has six, so the
		/// last two go on the stack. The callee reads them by position, so the nint's place among
		/// the handles must match the Objective-C method.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_IntPtr_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, nint arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5, ObjCRuntime.NativeHandle arg6);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_IntPtr_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, nint arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5, ObjCRuntime.NativeHandle arg6);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_NativeHandle_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2, nint arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_NativeHandle_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2, nint arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_bool_NativeHandle (nint receiver, nint selector, byte arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool_NativeHandle (nint receiver, nint selector, byte arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// The float travels as 32 bits in a floating-point register, while the handle takes the
		/// next integer register. A method taking a CGFloat, which is 64 bits on 64-bit targets,
		/// needs the Double forms, because a float would be read at the wrong width.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_float_NativeHandle (nint receiver, nint selector, float arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_float_NativeHandle (nint receiver, nint selector, float arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double_NativeHandle (nint receiver, nint selector, double arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Double_NativeHandle (nint receiver, nint selector, double arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_Double (nint receiver, nint selector, double arg1);

		/// <summary>
		/// Signed 64-bit result; on 64-bit targets it reads the same register as the nint form,
		/// only typed as long.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern long Int64_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern long Int64_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Three handles and then two 64-bit integers. With the receiver and selector that makes
		/// seven integer-class values: all seven fit in registers on arm64, while on x86-64 the
		/// final Int64 goes on the stack.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_Int64_Int64 (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, long arg4, long arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_Int64_Int64 (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, long arg4, long arg5);


		// Further signatures the bindings built on this one (SydaNia, MarketingCloudSDK,
		// DevExpress.iOS.Navigation) send with.
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		/// <summary>
		/// Super-send counterpart of the handle-and-nint send just above; as with every
		/// objc_msgSendSuper import, the receiver argument must point to an objc_super structure.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// Handle-returning send with a single float argument. As with the float-and-handle send,
		/// the value is 32 bits wide, so it does not fit CGFloat parameters on 64-bit targets.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_float (nint receiver, nint selector, float arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_float (nint receiver, nint selector, float arg1);

		/// <summary>
		/// arg2 is a raw pointer so that the callee can write a handle back into the caller's
		/// storage, as with an NSError** parameter. The caller needs unsafe code and must keep the
		/// NativeHandle it points to fixed, such as a stack local, until the send returns; a null
		/// pointer is passed through as is.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public unsafe static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle* arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public unsafe static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_ref_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle* arg2);

		/// <summary>
		/// Handle and a 32-bit int in, BOOL byte out; the int takes the next integer argument
		/// register after the handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int (nint receiver, nint selector, int arg1);

		/// <summary>
		/// Two int arguments after the handle. Each takes its own argument register, so the two are
		/// not packed together even though both are 32 bits.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_int_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3);

		/// <summary>
		/// Unsigned pointer-sized argument for NSUInteger parameters. The nint form would carry the
		/// same bits, but nuint holds values above the signed maximum without a conversion.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		/// <summary>
		/// UIEdgeInsets (four doubles) comes back in floating-point registers on arm64; elsewhere
		/// it is returned through a caller buffer, which the _stret entry points take.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// Super-send counterpart of the register-return form, with the receiver again being the
		/// address of an objc_super structure.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// The native _stret functions take the hidden return buffer first, ahead of the receiver
		/// and selector, so the out parameter must stay in first position; the runtime writes the
		/// insets straight into it. Being private, it is reached through the wrappers below.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static extern void UIEdgeInsets_objc_msgSend_stret (out UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		/// <summary>
		/// objc_msgSendSuper_stret likewise takes the buffer first and the objc_super address
		/// second, which is the order declared here.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static extern void UIEdgeInsets_objc_msgSendSuper_stret (out UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		/// <summary>
		/// Wraps the buffer-return send so that callers receive UIEdgeInsets as an ordinary return
		/// value. retval is a local here, so the caller supplies or pins no buffer of its own.
		/// </summary>
		public static UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSend_stret (out var retval, receiver, selector);
			return retval;
		}

		public static UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSendSuper_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// Passes UIEdgeInsets by value. On arm64 its four floating-point fields go in
		/// floating-point registers, while on x86-64 a struct this large is passed in memory.
		/// Either way, the managed field layout must match the native one exactly.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIEdgeInsets (nint receiver, nint selector, UIKit.UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIEdgeInsets (nint receiver, nint selector, UIKit.UIEdgeInsets arg1);

		/// <summary>
		/// Holds the assembly that defines Messaging, captured once by the static field
		/// initializer.
		/// </summary>
		internal static Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
