/*
 * Presents a native object with one string property, testExecutionId, as a managed NSObject. The
 * getter sends the selector each time and turns the returned native string into a managed string
 * through CFString.FromHandle. It sends to the object itself or to its superclass, depending on
 * IsDirectBinding.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia23DDRUMViewEventRUMCITest", true)]
	public partial class DDRUMViewEventRUMCITest : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia23DDRUMViewEventRUMCITest");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventRUMCITest (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventRUMCITest (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Declared as a non-nullable string, unlike the string properties of the other classes
		/// here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("testExecutionId")]
		public virtual string TestExecutionId {
			get {
				// CFString.FromHandle copies the native string into a new managed string on every
				// read, so callers get a separate string each time.
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("testExecutionId")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("testExecutionId")));
				}
			}
		}
	}
}
