/*
 * Wraps a native object that holds download timing, Start and Duration, and is returned on the
 * Download property of the resource wrapper. The constructors compare the instance's assembly with
 * the binding assembly to set IsDirectBinding. Each getter uses that flag to choose objc_msgSend
 * or objc_msgSendSuper, then converts the reply to an NSNumber, which is null for a nil reply.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;

namespace SydaNia {
	[Register ("_TtC11SydaNia34DDRUMResourceEventResourceDownload", true)]
	public unsafe class DDRUMResourceEventResourceDownload : NSObject {
		/// <summary>
		/// Resolved from the registered name when the type is first used, and returned unchanged by
		/// ClassHandle for every instance.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia34DDRUMResourceEventResourceDownload");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResourceDownload (NSObjectFlag t) : base (t)
		{
			// Used by derived types to skip native creation; a derived type from another assembly
			// gets IsDirectBinding false here.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResourceDownload (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Runtime.GetNSObject reuses any existing managed wrapper for the returned handle; a nil
		/// handle yields null.
		/// </summary>
		[Export ("duration", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber Duration {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("duration")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("duration")));
				}
			}
		}

		/// <summary>
		/// Follows the same send-and-wrap path as Duration, so Start can be null independently of
		/// Duration.
		/// </summary>
		[Export ("start", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber Start {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("start")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("start")));
				}
			}
		}
	}
}
