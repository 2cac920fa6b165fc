namespace SydaNia {
	// Classes and enums the generated event classes (DDRUMResourceEvent*, DDRUMViewEvent*) and the
	// tracing classes return or take, defined nowhere else: bound as the generator makes them; no
	// member of the classes is called.
	// @interface DDRUMResourceEventContainerView : NSObject
	[Foundation.Register ("_TtC11SydaNia31DDRUMResourceEventContainerView", true)]
	public class DDRUMResourceEventContainerView : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventContainerView (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventContainerView).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventContainerView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventContainerView).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia31DDRUMResourceEventContainerView");
	}

	// @interface DDRUMResourceEventDD : NSObject
	[Foundation.Register ("_TtC11SydaNia20DDRUMResourceEventDD", true)]
	public class DDRUMResourceEventDD : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventDD (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventDD).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventDD (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventDD).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia20DDRUMResourceEventDD");
	}

	// @interface DDRUMResourceEventDisplay : NSObject
	[Foundation.Register ("_TtC11SydaNia25DDRUMResourceEventDisplay", true)]
	public class DDRUMResourceEventDisplay : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventDisplay (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventDisplay).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventDisplay (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventDisplay).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia25DDRUMResourceEventDisplay");
	}

	// @interface DDRUMResourceEventRUMCITest : NSObject
	[Foundation.Register ("_TtC11SydaNia27DDRUMResourceEventRUMCITest", true)]
	public class DDRUMResourceEventRUMCITest : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMCITest (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMCITest).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMCITest (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMCITest).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia27DDRUMResourceEventRUMCITest");
	}

	// @interface DDRUMResourceEventRUMConnectivity : NSObject
	[Foundation.Register ("_TtC11SydaNia33DDRUMResourceEventRUMConnectivity", true)]
	public class DDRUMResourceEventRUMConnectivity : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMConnectivity (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMConnectivity).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMConnectivity (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMConnectivity).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia33DDRUMResourceEventRUMConnectivity");
	}

	// @interface DDRUMResourceEventRUMDevice : NSObject
	[Foundation.Register ("_TtC11SydaNia27DDRUMResourceEventRUMDevice", true)]
	public class DDRUMResourceEventRUMDevice : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMDevice (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMDevice).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMDevice (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMDevice).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia27DDRUMResourceEventRUMDevice");
	}

	// @interface DDRUMResourceEventRUMEventAttributes : NSObject
	[Foundation.Register ("_TtC11SydaNia36DDRUMResourceEventRUMEventAttributes", true)]
	public class DDRUMResourceEventRUMEventAttributes : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMEventAttributes (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMEventAttributes).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMEventAttributes (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMEventAttributes).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia36DDRUMResourceEventRUMEventAttributes");
	}

	// @interface DDRUMResourceEventRUMOperatingSystem : NSObject
	[Foundation.Register ("_TtC11SydaNia36DDRUMResourceEventRUMOperatingSystem", true)]
	public class DDRUMResourceEventRUMOperatingSystem : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMOperatingSystem (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMOperatingSystem).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMOperatingSystem (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMOperatingSystem).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia36DDRUMResourceEventRUMOperatingSystem");
	}

	// @interface DDRUMResourceEventRUMSyntheticsTest : NSObject
	[Foundation.Register ("_TtC11SydaNia35DDRUMResourceEventRUMSyntheticsTest", true)]
	public class DDRUMResourceEventRUMSyntheticsTest : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMSyntheticsTest (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMSyntheticsTest).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMSyntheticsTest (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMSyntheticsTest).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia35DDRUMResourceEventRUMSyntheticsTest");
	}

	// @interface DDRUMResourceEventRUMUser : NSObject
	[Foundation.Register ("_TtC11SydaNia25DDRUMResourceEventRUMUser", true)]
	public class DDRUMResourceEventRUMUser : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventRUMUser (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMUser).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventRUMUser (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventRUMUser).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia25DDRUMResourceEventRUMUser");
	}

	// @interface DDRUMResourceEventResourceFirstByte : NSObject
	[Foundation.Register ("_TtC11SydaNia35DDRUMResourceEventResourceFirstByte", true)]
	public class DDRUMResourceEventResourceFirstByte : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResourceFirstByte (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceFirstByte).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResourceFirstByte (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceFirstByte).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia35DDRUMResourceEventResourceFirstByte");
	}

	// @interface DDRUMResourceEventResourceGraphql : NSObject
	[Foundation.Register ("_TtC11SydaNia33DDRUMResourceEventResourceGraphql", true)]
	public class DDRUMResourceEventResourceGraphql : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResourceGraphql (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceGraphql).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResourceGraphql (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceGraphql).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia33DDRUMResourceEventResourceGraphql");
	}

	// @interface DDRUMResourceEventResourceProvider : NSObject
	[Foundation.Register ("_TtC11SydaNia34DDRUMResourceEventResourceProvider", true)]
	public class DDRUMResourceEventResourceProvider : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResourceProvider (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceProvider).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResourceProvider (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceProvider).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia34DDRUMResourceEventResourceProvider");
	}

	// @interface DDRUMResourceEventResourceRedirect : NSObject
	[Foundation.Register ("_TtC11SydaNia34DDRUMResourceEventResourceRedirect", true)]
	public class DDRUMResourceEventResourceRedirect : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResourceRedirect (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceRedirect).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResourceRedirect (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceRedirect).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia34DDRUMResourceEventResourceRedirect");
	}

	// @interface DDRUMResourceEventResourceSSL : NSObject
	[Foundation.Register ("_TtC11SydaNia29DDRUMResourceEventResourceSSL", true)]
	public class DDRUMResourceEventResourceSSL : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResourceSSL (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceSSL).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResourceSSL (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventResourceSSL).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia29DDRUMResourceEventResourceSSL");
	}

	// @interface DDRUMResourceEventSession : NSObject
	[Foundation.Register ("_TtC11SydaNia25DDRUMResourceEventSession", true)]
	public class DDRUMResourceEventSession : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventSession (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventSession).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventSession (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventSession).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia25DDRUMResourceEventSession");
	}

	// @interface DDRUMResourceEventView : NSObject
	[Foundation.Register ("_TtC11SydaNia22DDRUMResourceEventView", true)]
	public class DDRUMResourceEventView : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventView (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventView).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMResourceEventView).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia22DDRUMResourceEventView");
	}

	// @interface DDTraceFirstPartyHostsTracing : NSObject
	[Foundation.Register ("_TtC11SydaNia29DDTraceFirstPartyHostsTracing", true)]
	public class DDTraceFirstPartyHostsTracing : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDTraceFirstPartyHostsTracing (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceFirstPartyHostsTracing).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDTraceFirstPartyHostsTracing (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceFirstPartyHostsTracing).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia29DDTraceFirstPartyHostsTracing");
	}


	// The native NSInteger enum; its values are those of DDRUMActionEventContainerSource.
	[ObjCRuntime.Native]
	public enum DDRUMResourceEventContainerSource : long {
		Android = 0,
		Ios = 1,
		Browser = 2,
		Flutter = 3,
		ReactNative = 4,
		Roku = 5,
		Unity = 6,
		KotlinMultiplatform = 7
	
	}

	// The native NSInteger enum; its values are those of DDRUMActionEventSource.
	[ObjCRuntime.Native]
	public enum DDRUMResourceEventSource : long {
		None = 0,
		Android = 1,
		Ios = 2,
		Browser = 3,
		Flutter = 4,
		ReactNative = 5,
		Roku = 6,
		Unity = 7,
		KotlinMultiplatform = 8
	
	}

	// The native NSInteger enum; its values are those of DDRUMActionEventRUMConnectivityEffectiveType.
	[ObjCRuntime.Native]
	public enum DDRUMViewEventRUMConnectivityEffectiveType : long {
		None = 0,
		Slow2g = 1,
		EffectiveType2g = 2,
		EffectiveType3g = 3,
		EffectiveType4g = 4
	
	}

	// The native NSInteger enum; its values are those of DDRUMActionEventRUMConnectivityStatus.
	[ObjCRuntime.Native]
	public enum DDRUMViewEventRUMConnectivityStatus : long {
		Connected = 0,
		NotConnected = 1,
		Maybe = 2
	
	}

	// The native NSInteger enum; its values are those of DDRUMActionEventRUMDeviceRUMDeviceType.
	[ObjCRuntime.Native]
	public enum DDRUMViewEventRUMDeviceRUMDeviceType : long {
		Mobile = 0,
		Desktop = 1,
		Tablet = 2,
		Tv = 3,
		GamingConsole = 4,
		Bot = 5,
		Other = 6
	
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMResourceEventResourceRUMMethod : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMResourceEventResourceRenderBlockingStatus : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMResourceEventResourceResourceType : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMViewEventPrivacyReplayLevel : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDTraceContextInjection : long {
	}

	// Types the definitions (SydaNia.cs, SydaNia.iOS.cs, ApiDefinition.cs) name and no file binds.
	// @interface DDRUMActionEventDDConfiguration : NSObject
	[Foundation.Register ("_TtC11SydaNia31DDRUMActionEventDDConfiguration", true)]
	public class DDRUMActionEventDDConfiguration : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMActionEventDDConfiguration (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEventDDConfiguration).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMActionEventDDConfiguration (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEventDDConfiguration).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia31DDRUMActionEventDDConfiguration");
	}

	// @interface DDRUMActionEventDDSession : NSObject
	[Foundation.Register ("_TtC11SydaNia25DDRUMActionEventDDSession", true)]
	public class DDRUMActionEventDDSession : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMActionEventDDSession (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEventDDSession).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMActionEventDDSession (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEventDDSession).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia25DDRUMActionEventDDSession");
	}

	// @interface DDRUMActionEventDDActionTarget : NSObject
	[Foundation.Register ("_TtC11SydaNia30DDRUMActionEventDDActionTarget", true)]
	public class DDRUMActionEventDDActionTarget : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMActionEventDDActionTarget (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEventDDActionTarget).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMActionEventDDActionTarget (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMActionEventDDActionTarget).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia30DDRUMActionEventDDActionTarget");
	}

	// @interface DDRUMErrorEventErrorCSP : NSObject
	[Foundation.Register ("_TtC11SydaNia23DDRUMErrorEventErrorCSP", true)]
	public class DDRUMErrorEventErrorCSP : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMErrorEventErrorCSP (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorCSP).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMErrorEventErrorCSP (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorCSP).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia23DDRUMErrorEventErrorCSP");
	}

	// @interface DDRUMErrorEventErrorMeta : NSObject
	[Foundation.Register ("_TtC11SydaNia24DDRUMErrorEventErrorMeta", true)]
	public class DDRUMErrorEventErrorMeta : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMErrorEventErrorMeta (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorMeta).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMErrorEventErrorMeta (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorMeta).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia24DDRUMErrorEventErrorMeta");
	}

	// @interface DDRUMErrorEventErrorResource : NSObject
	[Foundation.Register ("_TtC11SydaNia28DDRUMErrorEventErrorResource", true)]
	public class DDRUMErrorEventErrorResource : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMErrorEventErrorResource (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorResource).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMErrorEventErrorResource (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorResource).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia28DDRUMErrorEventErrorResource");
	}

	// @interface DDRUMErrorEventErrorThreads : NSObject
	[Foundation.Register ("_TtC11SydaNia27DDRUMErrorEventErrorThreads", true)]
	public class DDRUMErrorEventErrorThreads : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMErrorEventErrorThreads (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorThreads).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMErrorEventErrorThreads (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMErrorEventErrorThreads).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia27DDRUMErrorEventErrorThreads");
	}


	// The native NSInteger enum; its values are those of DDRUMActionEventSessionRUMSessionType.
	[ObjCRuntime.Native]
	public enum DDRUMViewEventSessionRUMSessionType : long {
		User = 0,
		Synthetics = 1,
		CiTest = 2
	
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMErrorEventErrorCategory : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMErrorEventErrorHandling : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMErrorEventErrorSource : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMErrorEventErrorSourceType : long {
	}

	// The native NSInteger enum; values pass through unchanged (none is named by any caller).
	[ObjCRuntime.Native]
	public enum DDRUMErrorEventErrorCausesSource : long {
	}
}
