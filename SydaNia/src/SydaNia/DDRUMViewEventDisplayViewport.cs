/*
 * Presents a native object that carries a width and a height as a managed NSObject with two
 * read-only NSNumber properties. Each getter sends its selector on every access and wraps the
 * result. Depending on IsDirectBinding, which the constructors set, the send goes to the object
 * itself or to its superclass.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia29DDRUMViewEventDisplayViewport", true)]
	public partial class DDRUMViewEventDisplayViewport : NSObject {
		/// <summary>
		/// Native class handle, looked up by name once at type initialisation and returned by
		/// ClassHandle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia29DDRUMViewEventDisplayViewport");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventDisplayViewport (NSObjectFlag t) : base (t)
		{
			// Decides which send path the getters take: direct for this class's own assembly,
			// superclass for a subclass from elsewhere.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventDisplayViewport (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Returns the native height as an NSNumber, or null when the native value is nil. The
		/// value is read fresh each time.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("height", ArgumentSemantic.Retain)]
		public virtual NSNumber? Height {
			get {
				NSNumber? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("height")));
				} else {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("height")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Same pattern as Height, for the width selector. The two values are read by separate
		/// sends, so they are not a single snapshot.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("width", ArgumentSemantic.Retain)]
		public virtual NSNumber? Width {
			get {
				NSNumber? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("width")));
				} else {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("width")));
				}
				return ret;
			}
		}
	}
}
