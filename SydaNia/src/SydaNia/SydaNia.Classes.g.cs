namespace SydaNia {
	// Classes the predicates and the event-mapper trampolines hand over (made by the native SDK,
	// wrapped here), bound as the generator makes them; no member of them is called.

	// @interface DDRUMView : NSObject: the RUM view a views predicate answers.
	[Foundation.Register ("_TtC11SydaNia9DDRUMView", true)]
	public class DDRUMView : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMView (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMView).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMView).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia9DDRUMView");
	}

	// @interface DDRUMAction : NSObject: the RUM action an actions predicate answers.
	[Foundation.Register ("_TtC11SydaNia11DDRUMAction", true)]
	public class DDRUMAction : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMAction (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMAction).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMAction (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMAction).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia11DDRUMAction");
	}

	// @interface DDRUMActionEvent : NSObject (DDRUMActionEvent.cs): an action event given to the event mapper.
	[Foundation.Register ("_TtC11SydaNia16DDRUMActionEvent", true)]
	public class DDRUMActionEvent : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMActionEvent (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMActionEvent (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia16DDRUMActionEvent");
	}

	// @interface DDRUMErrorEvent : NSObject: an error event given to the event mapper.
	[Foundation.Register ("_TtC11SydaNia15DDRUMErrorEvent", true)]
	public class DDRUMErrorEvent : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMErrorEvent (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMErrorEvent (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia15DDRUMErrorEvent");
	}

	// @interface DDRUMLongTaskEvent : NSObject: a long-task event given to the event mapper.
	[Foundation.Register ("_TtC11SydaNia18DDRUMLongTaskEvent", true)]
	public class DDRUMLongTaskEvent : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMLongTaskEvent (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMLongTaskEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMLongTaskEvent (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMLongTaskEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia18DDRUMLongTaskEvent");
	}

	// @interface DDRUMViewEvent : NSObject: a view event given to the event mapper.
	[Foundation.Register ("_TtC11SydaNia14DDRUMViewEvent", true)]
	public class DDRUMViewEvent : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMViewEvent (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMViewEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEvent (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMViewEvent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia14DDRUMViewEvent");
	}
}
