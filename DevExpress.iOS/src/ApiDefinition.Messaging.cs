/*
 * Gives managed code typed entry points into the Objective-C runtime's message-send functions,
 * which the generated bindings elsewhere in this document call for every native method they
 * forward. A binding looks up a selector with Selector.GetHandle, then calls the variant whose
 * name matches the method's return and argument types. It passes either this.Handle to
 * objc_msgSend or this.SuperHandle to objc_msgSendSuper, depending on IsDirectBinding, which
 * constructors derive by comparing the instance's assembly with this_assembly. Results come back
 * raw: callers wrap handles with Runtime.GetNSObject and compare one-byte booleans with zero.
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
		/// Absolute path of the Objective-C runtime library; every import in this class binds to
		/// one of its send functions, and only the EntryPoint and the declared managed signature
		/// tell them apart.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// objc_msgSend has no fixed prototype, so each extern here re-declares it with one
		/// concrete signature. The runtime assumes that the arguments after the selector match the
		/// target method exactly in count, order and width, and nothing checks this at run time.
		/// This variant reads the CGRect back by value from the return registers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern global::CoreGraphics.CGRect CGRect_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// On calling conventions that return large structures through a hidden pointer, the
		/// runtime needs the _stret entry point instead. The out parameter comes first because it
		/// takes the place of that hidden pointer, ahead of receiver and selector.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static extern void CGRect_objc_msgSend_stret (out global::CoreGraphics.CGRect retval, nint receiver, nint selector);

		/// <summary>
		/// Public face of the private stret import above, so callers get the CGRect as a return
		/// value just as with the plain variant; choosing between this and CGRect_objc_msgSend is
		/// left to the caller.
		/// </summary>
		public static global::CoreGraphics.CGRect CGRect_objc_msgSend_stret (nint receiver, nint selector)
		{
			// The runtime fills retval through the out pointer; it is only read after the call
			// returns.
			CGRect_objc_msgSend_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// For objc_msgSendSuper the receiver is not an object but a pointer to an objc_super
		/// structure naming the object and the class to start the method lookup from, which is what
		/// callers pass as SuperHandle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern global::CoreGraphics.CGRect CGRect_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Same hidden-pointer convention as the objc_msgSend_stret import, but dispatching from
		/// the superclass named in the objc_super structure.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static extern void CGRect_objc_msgSendSuper_stret (out global::CoreGraphics.CGRect retval, nint receiver, nint selector);

		public static global::CoreGraphics.CGRect CGRect_objc_msgSendSuper_stret (nint receiver, nint selector)
		{
			CGRect_objc_msgSendSuper_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// CGSize is two nfloat fields; like CGRect it gets both a register-return and a stret
		/// form, and the caller picks the one that fits the platform's convention.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern global::CoreGraphics.CGSize CGSize_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static extern void CGSize_objc_msgSend_stret (out global::CoreGraphics.CGSize retval, nint receiver, nint selector);

		public static global::CoreGraphics.CGSize CGSize_objc_msgSend_stret (nint receiver, nint selector)
		{
			CGSize_objc_msgSend_stret (out var retval, receiver, selector);
			return retval;
		}

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern global::CoreGraphics.CGSize CGSize_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static extern void CGSize_objc_msgSendSuper_stret (out global::CoreGraphics.CGSize retval, nint receiver, nint selector);

		public static global::CoreGraphics.CGSize CGSize_objc_msgSendSuper_stret (nint receiver, nint selector)
		{
			CGSize_objc_msgSendSuper_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// Floating-point results use the same objc_msgSend entry point; the declared double return
		/// type is what makes the marshaller read the floating-point return register.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern double Double_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern double Double_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Returns a raw pointer-sized value. The model constructors in the drawer bindings send
		/// the "init" selector through the Super form of this call and pass the returned pointer to
		/// InitializeHandle, which adopts it as the object's native handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// Used by the TelriLiaDrawerDataSource and TelriLiaDrawerViewChangedListener constructors,
		/// which set IsDirectBinding to false and send init through SuperHandle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		/// <summary>
		/// NativeHandle is a pointer-sized struct, so it travels in the same slot a nint would; it
		/// differs from the IntPtr variants only in the managed type the caller passes.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// Four nfloat arguments: nfloat matches CGFloat, so each is a double on 64-bit targets and
		/// a float on 32-bit ones.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint IntPtr_objc_msgSend_nfloat_nfloat_nfloat_nfloat (nint receiver, nint selector, nfloat arg1, nfloat arg2, nfloat arg3, nfloat arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint IntPtr_objc_msgSendSuper_nfloat_nfloat_nfloat_nfloat (nint receiver, nint selector, nfloat arg1, nfloat arg2, nfloat arg3, nfloat arg4);

		/// <summary>
		/// Used by the data-source wrapper's content getters. This import returns the bare handle
		/// and leaves converting it to a managed UIView to the caller, through
		/// Runtime.GetNSObject&lt;UIView&gt;.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// arg1 is a raw nint, so anything pointer-sized can be passed; only the callee's parameter
		/// type decides how it is interpreted.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		/// <summary>
		/// int is 32 bits on every target, unlike nint; it belongs only where the native parameter
		/// is a 32-bit integer, or the callee reads the wrong width.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int (nint receiver, nint selector, int arg1);

		/// <summary>
		/// Arguments are passed in declared order: arg1, arg2 and arg3 fill the first three
		/// argument slots after receiver and selector.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int_int_int (nint receiver, nint selector, int arg1, int arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_int_int_int_IntPtr (nint receiver, nint selector, int arg1, int arg2, int arg3, nint arg4);

		/// <summary>
		/// UIEdgeInsets holds four nfloat fields (top, left, bottom, right); like CGRect and
		/// CGSize, it has both a register-return and a stret form.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static extern void UIEdgeInsets_objc_msgSend_stret (out global::UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		/// <summary>
		/// Returns the insets filled by the stret call, with the same shape as
		/// UIEdgeInsets_objc_msgSend, so a caller can switch between the two without other changes.
		/// </summary>
		public static global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSend_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSend_stret (out var retval, receiver, selector);
			return retval;
		}

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static extern void UIEdgeInsets_objc_msgSendSuper_stret (out global::UIKit.UIEdgeInsets retval, nint receiver, nint selector);

		public static global::UIKit.UIEdgeInsets UIEdgeInsets_objc_msgSendSuper_stret (nint receiver, nint selector)
		{
			UIEdgeInsets_objc_msgSendSuper_stret (out var retval, receiver, selector);
			return retval;
		}

		/// <summary>
		/// UIOffset holds two nfloat fields and is declared only in the register-return form, so no
		/// stret wrapper follows it.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern global::UIKit.UIOffset UIOffset_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern global::UIKit.UIOffset UIOffset_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// nuint matches NSUInteger, pointer-sized and unsigned; reading such a result as nint
		/// would turn values above nint.MaxValue negative.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nuint UIntPtr_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nuint UIntPtr_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Objective-C BOOL is one byte, so the import returns byte rather than bool, which the
		/// default marshaller treats as a four-byte Win32 BOOL. Callers turn it into bool by
		/// comparing with zero, as DrawerWillStartOpening does with ret != 0.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Takes one object argument and returns a one-byte BOOL. Once the caller compares with
		/// zero, any non-zero byte means true, not just 1.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern byte bool_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// Mixed arguments follow the declared order exactly: a handle, three 32-bit ints, then a
		/// pointer-sized value. Reordering the C# parameters changes which native parameter
		/// receives which value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_NativeHandle_int_int_int_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3, int arg4, nint arg5);

		/// <summary>
		/// Outgoing booleans are one byte too; callers encode them as (byte) 1 or (byte) 0, as the
		/// drawer delegate does with its opened flag.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern byte bool_objc_msgSend_int_int_int_IntPtr (nint receiver, nint selector, int arg1, int arg2, int arg3, nint arg4);

		/// <summary>
		/// 32-bit integer result; for pointer-sized integer results the nint-returning IntPtr
		/// variants apply instead.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern int int_objc_msgSend_int (nint receiver, nint selector, int arg1);

		/// <summary>
		/// Returns CGFloat as nfloat, which has the platform's pointer width, so one declaration
		/// reads a float or a double depending on the target.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nfloat nfloat_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nfloat nfloat_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Used by the listener wrapper's OnMainViewChanged and OnDrawerViewChanged, each a
		/// selector with no arguments and no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// CGRect is passed by value: its four nfloat fields are laid out as the native CGRect, so
		/// the callee receives the rectangle itself, not a pointer to it.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_CGRect (nint receiver, nint selector, global::CoreGraphics.CGRect arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_CGRect (nint receiver, nint selector, global::CoreGraphics.CGRect arg1);

		/// <summary>
		/// The trailing byte is a BOOL that the caller encodes as 1 or 0; the rectangle comes
		/// before it, matching the method's parameter order.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_CGRect_bool (nint receiver, nint selector, global::CoreGraphics.CGRect arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_CGRect_bool (nint receiver, nint selector, global::CoreGraphics.CGRect arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_CGSize (nint receiver, nint selector, global::CoreGraphics.CGSize arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_CGSize (nint receiver, nint selector, global::CoreGraphics.CGSize arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_Double (nint receiver, nint selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Double (nint receiver, nint selector, double arg1);

		/// <summary>
		/// A single pointer-sized argument, fitting NSInteger parameters as well as raw pointers;
		/// its width follows the target.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_IntPtr (nint receiver, nint selector, nint arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_IntPtr (nint receiver, nint selector, nint arg1, nint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_bool (nint receiver, nint selector, nint arg1, byte arg2);

		/// <summary>
		/// Used by the data-source wrapper's AddDrawerViewsChangedListener and
		/// RemoveDrawerViewsChangedListener. They obtain the handle with GetNonNullHandle, so a
		/// null listener is rejected in managed code before any message is sent.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// DrawerDidChangeState uses this form when the instance is not a direct binding. The
		/// message then goes to SuperHandle, so the lookup starts above the managed subclass and
		/// does not re-enter the managed override.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// CGPoint, two nfloat fields, is passed by value after the handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_CGPoint (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, global::CoreGraphics.CGPoint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_CGPoint (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, global::CoreGraphics.CGPoint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		/// <summary>
		/// NSRange is two nuint fields, location and length, passed by value. For example, a range
		/// starting at 3 with length 4 travels as (3, 4), not as start and end (3, 7).
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NSRange (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, global::Foundation.NSRange arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NSRange (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, global::Foundation.NSRange arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NSRange_NSRange (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, global::Foundation.NSRange arg2, global::Foundation.NSRange arg3);

		/// <summary>
		/// Two handle arguments in order. Swapping them at a call site still compiles, since both
		/// have the same type, but hands the callee the wrong objects.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		/// <summary>
		/// A handle, a one-byte BOOL encoded as 1 or 0, then a pointer-sized value, in that order.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_bool_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2, nint arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_bool_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2, nint arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, nint arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_int_int (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3, int arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_int_int_int_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, int arg2, int arg3, int arg4, nint arg5);

		/// <summary>
		/// UIEdgeInsets is passed by value as four nfloat fields in top, left, bottom, right order.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIEdgeInsets (nint receiver, nint selector, global::UIKit.UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIEdgeInsets (nint receiver, nint selector, global::UIKit.UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIOffset (nint receiver, nint selector, global::UIKit.UIOffset arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIOffset (nint receiver, nint selector, global::UIKit.UIOffset arg1);

		/// <summary>
		/// uint is the unsigned 32-bit form; values above int.MaxValue stay positive here, where
		/// the int variants would reinterpret them as negative.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UInt32 (nint receiver, nint selector, uint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UInt32 (nint receiver, nint selector, uint arg1);

		/// <summary>
		/// An unsigned 32-bit value first, then a handle; the order of the C# parameters must match
		/// the selector's parameter order.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UInt32_NativeHandle (nint receiver, nint selector, uint arg1, ObjCRuntime.NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UInt32_NativeHandle (nint receiver, nint selector, uint arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// A nuint argument for NSUInteger parameters; on 64-bit targets it carries the full 64-bit
		/// value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		/// <summary>
		/// Takes a single BOOL byte; the byte reaches native code exactly as the caller encoded it.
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
		/// Two 32-bit ints in declared order, for methods whose two parameters are both 32-bit
		/// integers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int (nint receiver, nint selector, int arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int_int (nint receiver, nint selector, int arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int_int (nint receiver, nint selector, int arg1, int arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int_int_int (nint receiver, nint selector, int arg1, int arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_int_int_int_IntPtr (nint receiver, nint selector, int arg1, int arg2, int arg3, nint arg4);

		/// <summary>
		/// One CGFloat argument as nfloat, so its width follows the target just as CGFloat does.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_nfloat (nint receiver, nint selector, nfloat arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_nfloat (nint receiver, nint selector, nfloat arg1);

		/// <summary>
		/// The binding assembly: a managed subclass from another assembly is not a direct binding.
		/// </summary>
		internal static Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
