/*
 * Binds an existing native class so managed code can create group-info objects, either empty or
 * from a value, a summary and a collapsed flag. Each constructor sets IsDirectBinding by checking
 * whether the instance's runtime type belongs to the binding assembly. It then sends the native
 * initialiser either to the object itself or to its superclass.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.Grid
{
	/// <summary>
	/// A true second argument to Register binds the existing native class MivaFenGroupInfo rather
	/// than registering a new one.
	/// </summary>
	[Register("MivaFenGroupInfo", true)]
	public class MivaFenGroupInfo : NSObject
	{
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenGroupInfo");
		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public MivaFenGroupInfo() : base (NSObjectFlag.Empty)
		{
			// For an exact MivaFenGroupInfo this is true. For a subclass declared in another
			// assembly it is false, which selects the superclass send below.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle ((NativeHandle) ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// Subclass path: init goes to the superclass so that the native MivaFenGroupInfo
				// initialiser runs for the derived class.
				InitializeHandle ((NativeHandle) ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected MivaFenGroupInfo(NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal MivaFenGroupInfo(NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export("initWithValue:andSummary:andIsCollapsed:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MivaFenGroupInfo(NSString value, NSString summary, bool isCollapsed) : base (NSObjectFlag.Empty)
		{
			// Both strings are checked before any native message is sent. A null value throws
			// first, naming "value".
			NativeHandle valueHandle = value.GetNonNullHandle (nameof(value));
			NativeHandle summaryHandle = summary.GetNonNullHandle (nameof(summary));
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;

			if (IsDirectBinding) {
				// The Objective-C BOOL is passed as a byte, so isCollapsed true is sent as 1 and
				// false as 0.
				InitializeHandle ((NativeHandle) ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_bool (this.Handle, Selector.GetHandle ("initWithValue:andSummary:andIsCollapsed:"), valueHandle, summaryHandle, (byte) (isCollapsed ? 1 : 0)), "initWithValue:andSummary:andIsCollapsed:");
			} else {
				InitializeHandle ((NativeHandle) ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("initWithValue:andSummary:andIsCollapsed:"), valueHandle, summaryHandle, (byte) (isCollapsed ? 1 : 0)), "initWithValue:andSummary:andIsCollapsed:");
			}
		}

	}
}
