using System;
using System.ComponentModel;

using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// Model classes of the delegate protocols: managed subclasses override the members and are
	// handed to the SDK (the app's in-app message delegate subclasses the first one).

	// @protocol MelleVexInAppMessageEventDelegate (ApiDefinition.Core.cs)
	[Protocol]
	[Register ("ApiDefinitions__MELLEVEX_MelleVexInAppMessageEventDelegate", false)]
	[Model]
	public class MelleVexInAppMessageEventDelegate : NSObject, IMelleVexInAppMessageEventDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MelleVexInAppMessageEventDelegate () : base (NSObjectFlag.Empty)
		{
			// A model's native class is the managed subclass itself, so init goes to the superclass.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexInAppMessageEventDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexInAppMessageEventDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @optional -(void)quaneno_didCloseInAppMessage:(NSDictionary * _Nonnull)message;
		[Export ("quaneno_didCloseInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidCloseInAppMessage (NSDictionary message)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)quaneno_didShowInAppMessage:(NSDictionary * _Nonnull)message;
		[Export ("quaneno_didShowInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidShowInAppMessage (NSDictionary message)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(BOOL)quaneno_shouldShowInAppMessage:(NSDictionary * _Nonnull)message;
		[Export ("quaneno_shouldShowInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldShowInAppMessage (NSDictionary message)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}

	// @protocol MelleVexURLHandlingDelegate <NSObject> (ApiDefinitions.cs)
	[Protocol]
	[Register ("ApiDefinitions__MELLEVEX_MelleVexURLHandlingDelegate", false)]
	[Model]
	public abstract class MelleVexURLHandlingDelegate : NSObject, IMelleVexURLHandlingDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MelleVexURLHandlingDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexURLHandlingDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexURLHandlingDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @required -(void)quaneno_handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
		[Export ("quaneno_handleURL:type:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public abstract void HandleURL (NSUrl url, string type);
	}
}
