/*
 * Declares typed entry points into the Objective-C runtime's message-send functions, so managed
 * binding code can call native methods directly. Each call passes an object handle, a selector
 * handle and the method's arguments, and the runtime jumps to the implementation that the selector
 * names on that object. Most signatures come in two forms: one goes through objc_msgSend for an
 * ordinary send, and one through objc_msgSendSuper for a send whose method lookup starts at a
 * given class. The UIEdgeInsets returns also have _stret forms, with small wrappers that turn the
 * out parameter into a return value. Every entry resolves from the one library path constant.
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
		/// The absolute path of the Objective-C runtime library on Apple platforms. Every DllImport
		/// below names this constant, so all entries bind to functions of that one image.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// The receiver is an object handle and the selector a registered selector handle.
		/// objc_msgSend jumps straight into the method's implementation with the argument registers
		/// untouched. This managed signature must therefore match the method's C signature exactly;
		/// a mismatch reads arguments or results from the wrong registers, and nothing reports an
		/// error.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern double Double_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// objc_msgSendSuper does not take the object itself as its first argument. It takes the
		/// address of an objc_super structure that holds the receiver and the class where the
		/// lookup starts. The method therefore runs on the same object but skips overrides below
		/// that class, which lets an override reach the inherited implementation.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern double Double_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Returns a 64-bit integer, the width of a C long long or of NSInteger on 64-bit
		/// platforms. Because nothing follows Int64 in the name, the method takes no arguments
		/// after the selector.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern long Int64_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern long Int64_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// The result comes back as a pointer-sized nint, and the caller converts it itself.
		/// Sending to a nil receiver, a zero handle, returns zero for integer and pointer results
		/// rather than failing.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Reading the name: this entry returns nint and sends three doubles, two one-byte flags
		/// and one 64-bit integer, in that order, after the receiver and selector. arg4 and arg5
		/// take 1 for YES and 0 for NO.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_Double_Double_Double_bool_bool_Int64 (nint receiver, nint selector, double arg1, double arg2, double arg3, byte arg4, byte arg5, long arg6);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_Double_Double_Double_bool_bool_Int64 (nint receiver, nint selector, double arg1, double arg2, double arg3, byte arg4, byte arg5, long arg6);

		/// <summary>
		/// Differs from the entry above only in arg5, a 32-bit int instead of a flag byte. Argument
		/// widths decide which registers and stack slots get filled, so one declaration cannot
		/// serve both native signatures.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_Double_Double_Double_bool_int_Int64 (nint receiver, nint selector, double arg1, double arg2, double arg3, byte arg4, int arg5, long arg6);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_Double_Double_Double_bool_int_Int64 (nint receiver, nint selector, double arg1, double arg2, double arg3, byte arg4, int arg5, long arg6);

		/// <summary>
		/// NativeHandle is a struct wrapping a native pointer and is passed as a pointer-sized
		/// value, so an object argument reaches the method as its Objective-C id. A zero handle
		/// arrives as nil.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		/// <summary>
		/// Eight arguments after the receiver and selector: four object handles, two doubles, a
		/// handle and an int. Some of them go on the stack under the platform calling convention,
		/// so the order in the declaration has to match the native method's parameter order
		/// exactly.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_Double_Double_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, double arg5, double arg6, ObjCRuntime.NativeHandle arg7, int arg8);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_Double_Double_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, double arg5, double arg6, ObjCRuntime.NativeHandle arg7, int arg8);

		/// <summary>
		/// The byte type keeps each flag one byte wide in the declaration, as a C BOOL is. The two
		/// flags sit between object handles, at the same positions they take in the native
		/// parameter list.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_bool_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5, byte arg6, byte arg7, ObjCRuntime.NativeHandle arg8);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_bool_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5, byte arg6, byte arg7, ObjCRuntime.NativeHandle arg8);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle_bool_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2, double arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle_bool_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2, double arg3);

		/// <summary>
		/// The flag comes first here and is followed by a double. Reordering the parameters to
		/// reuse another declaration would put values in the wrong registers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_bool_Double_NativeHandle_NativeHandle (nint receiver, nint selector, byte arg1, double arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_bool_Double_NativeHandle_NativeHandle (nint receiver, nint selector, byte arg1, double arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		/// <summary>
		/// A leading 32-bit int followed by four object handles, returning a pointer-sized value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_int_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, int arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_int_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, int arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5);

		/// <summary>
		/// Returns the same pointer-sized bits as the nint form, but typed as NativeHandle, so the
		/// result reads as an object handle. A nil result comes back as a zero handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// One object argument in and one object handle out. The plain and super forms share the
		/// same argument list after the receiver slot.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, int arg3);

		/// <summary>
		/// An object handle followed by a 32-bit int. The int is marshalled at 32 bits, so a 64-bit
		/// native integer parameter needs an Int64 declaration instead.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_int_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// A single int argument returning an object handle; the entry that follows is its super
		/// form.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		/// <summary>
		/// Returns UIEdgeInsets by value, the UIKit struct of four CGFloat fields. This plain form
		/// suits platforms that return such a struct in registers; elsewhere the struct comes back
		/// through memory, and the _stret entry is needed.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// objc_msgSend_stret takes the address the struct is written to as a hidden first
		/// argument, so retval comes before the receiver and selector. The entry is private so that
		/// callers go through the wrapper.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static extern void UIEdgeInsets_objc_msgSend_stret (out global::UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		/// <summary>
		/// Gives the _stret call the same shape as the plain form, so a caller can pick either one
		/// by platform and receive the struct as a return value.
		/// </summary>
		public static global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend_stret (nint receiver, nint selector)
		{
			// The out parameter supplies the address the runtime writes the four fields to before
			// the call returns.
			UIEdgeInsets_objc_msgSend_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// The super counterpart of the plain UIEdgeInsets return; its receiver argument is the
		/// objc_super address, as for every objc_msgSendSuper entry.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static extern void UIEdgeInsets_objc_msgSendSuper_stret (out global::UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		/// <summary>
		/// Wraps the super _stret form the same way: it takes the objc_super address and the
		/// selector, and returns the struct the runtime wrote.
		/// </summary>
		public static global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSendSuper_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// Returns byte rather than bool. Default P/Invoke marshalling treats bool as a four-byte
		/// value, but a native BOOL is one byte, so reading four bytes could pick up undefined
		/// upper bits. Callers test the byte for nonzero.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// A flag both in and out. arg1 takes 1 or 0, and the returned byte is nonzero for YES.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// A flag followed by two 32-bit ints, with a one-byte flag as the result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_bool_int_int (nint receiver, nint selector, byte arg1, int arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_int_int (nint receiver, nint selector, int arg1, int arg2);

		/// <summary>
		/// Returns a 32-bit float, which comes back in a floating-point register at single width.
		/// Declaring it double would read a different value from the same register.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern float float_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern float float_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Returns a 32-bit int; a native result wider than 32 bits needs the Int64 entry instead.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// One object argument returning a 32-bit int.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// nfloat matches CGFloat, which is 64 bits on 64-bit platforms. Using this type instead of
		/// float or double keeps the declaration right at either width.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nfloat nfloat_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nfloat nfloat_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// For selectors that return nothing; the call is made only for its effect on the receiver.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// One double argument and no result. The super form follows with the same argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double_Double (nint receiver, nint selector, double arg1, double arg2);

		/// <summary>
		/// A 64-bit integer argument, sent at full width.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Int64 (nint receiver, nint selector, long arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Int64 (nint receiver, nint selector, long arg1);

		/// <summary>
		/// Passes a raw pointer-sized value unchanged. It differs from the NativeHandle form only
		/// in the managed type the caller holds.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		/// <summary>
		/// Passes one object handle; a zero handle arrives as nil.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, int arg3);

		/// <summary>
		/// An object handle followed by a one-byte flag that takes 1 or 0.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		/// <summary>
		/// An object handle followed by a 32-bit int, with no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3);

		/// <summary>
		/// Passes UIEdgeInsets by value under the platform's rules for struct arguments. The _stret
		/// distinction concerns only struct returns, so arguments need no separate entry.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIEdgeInsets (nint receiver, nint selector, global::UIKit.UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIEdgeInsets (nint receiver, nint selector, global::UIKit.UIEdgeInsets arg1);

		/// <summary>
		/// A single one-byte flag argument, with 1 for YES and 0 for NO.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// A 32-bit float argument. It is kept apart from the double form because the two travel at
		/// different widths.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_float (nint receiver, nint selector, float arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_float (nint receiver, nint selector, float arg1);

		/// <summary>
		/// A single 32-bit int argument, with no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int (nint receiver, nint selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int (nint receiver, nint selector, int arg1);

		/// <summary>
		/// Two 32-bit ints in order, with no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		/// <summary>
		/// Two 32-bit ints followed by a 64-bit integer. Each keeps its own width, so the last
		/// argument is not truncated.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int_Int64 (nint receiver, nint selector, int arg1, int arg2, long arg3);

		/// <summary>
		/// Two 32-bit ints followed by an object handle, with no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int_NativeHandle (nint receiver, nint selector, int arg1, int arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int_int_NativeHandle (nint receiver, nint selector, int arg1, int arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// A CGFloat argument at the platform's native width, with no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_nfloat (nint receiver, nint selector, nfloat arg1);

		/// <summary>
		/// The super form of the nfloat setter shape: the receiver argument is the objc_super
		/// address, and the argument is the same CGFloat value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_nfloat (nint receiver, nint selector, nfloat arg1);

		/// <summary>
		/// The binding assembly: a managed subclass from another assembly is not a direct binding.
		/// </summary>
		internal static Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
