// Stand-in for Foundation.NSObject (iOS SDK). Messages go to the Objective-C runtime stand-in, which
// answers nil: an object whose native init gave nil gets a stand-in handle of its own, so every
// object has a unique handle and Runtime.GetNSObject finds it again.
using System.ComponentModel;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSObject", true)]
	public class NSObject : INativeObject, IDisposable, IEquatable<NSObject> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSObject");

		NativeHandle handle;
		IntPtr super;
		IntPtr ownHandle;
		bool disposed;

		public NSObject ()
		{
			IsDirectBinding = GetType () == typeof (NSObject);
			InitializeHandle (ObjCRuntimeNative.objc_msgSend (Class.GetHandle (GetType ()), Selector.GetHandle ("new")), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public NSObject (NSObjectFlag x)
		{
			IsDirectBinding = GetType () == typeof (NSObject);
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal NSObject (NativeHandle handle)
			: this (handle, false)
		{
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected NSObject (NativeHandle handle, bool alloced)
		{
			IsDirectBinding = GetType () == typeof (NSObject);
			this.handle = handle;
			Runtime.RegisterNSObject (this, handle);
		}

		~NSObject ()
		{
			Dispose (false);
		}

		public virtual NativeHandle ClassHandle => class_ptr;

		public NativeHandle Handle {
			get => handle;
			set {
				if (handle == value)
					return;
				Runtime.UnregisterNSObject (this, handle);
				handle = value;
				Runtime.RegisterNSObject (this, handle);
			}
		}

		public bool IsDirectBinding { get; protected set; }

		/// <summary>The objc_super structure (receiver, class) that objc_msgSendSuper takes.</summary>
		public NativeHandle SuperHandle {
			get {
				if (handle == IntPtr.Zero)
					return NativeHandle.Zero;
				if (super == IntPtr.Zero)
					super = Marshal.AllocHGlobal (2 * IntPtr.Size);
				Marshal.WriteIntPtr (super, 0, handle);
				Marshal.WriteIntPtr (super, IntPtr.Size, ClassHandle);
				return super;
			}
		}

		/// <summary>
		/// Takes the handle a native init returned. The runtime stand-in answers nil, so a nil
		/// handle is replaced by a stand-in handle of this object's own.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected void InitializeHandle (NativeHandle handle) => InitializeHandle (handle, "init*");

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected void InitializeHandle (NativeHandle handle, string initSelector)
		{
			if (handle == IntPtr.Zero)
				handle = ownHandle = Runtime.AllocateFakeHandle ();
			Handle = handle;
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected void MarkDirty () { }

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected void MarkDirty (bool allowCustomTypes) { }

		public virtual string Description => GetType ().FullName;

		/// <summary>Called on an object made from a nib once its outlets are connected.</summary>
		public virtual void AwakeFromNib () { }

		public virtual NSObject Copy () => (NSObject) MemberwiseClone ();
		public virtual NSObject MutableCopy () => (NSObject) MemberwiseClone ();

		public virtual bool RespondsToSelector (Selector sel) => sel is not null && GetType ().GetMethods ().Any (m => m.GetCustomAttributes (typeof (ExportAttribute), true).OfType<ExportAttribute> ().Any (e => e.Selector == sel.Name));

		public virtual bool IsEqual (NSObject anObject) => Equals (anObject);

		/// <summary>Key-value coding: the value of the property exported under <paramref name="key"/>, or null.</summary>
		public virtual NSObject ValueForKey (NSString key)
		{
			var name = key?.ToString ();
			var prop = GetType ().GetProperties ().FirstOrDefault (p => p.GetMethod?.GetCustomAttributes (typeof (ExportAttribute), true).OfType<ExportAttribute> ().Any (e => e.Selector == name) == true);
			return prop?.GetValue (this) is object value ? FromObject (value) : null;
		}

		public void InvokeOnMainThread (Action action) => MainLoop.Invoke (action);
		public void BeginInvokeOnMainThread (Action action) => MainLoop.Post (action);
		public static void InvokeInBackground (Action action) => Task.Run (action);

		public void InvokeOnMainThread (Selector sel, NSObject obj) => MainLoop.Invoke (() => PerformSelector (sel, obj));
		public void BeginInvokeOnMainThread (Selector sel, NSObject obj) => MainLoop.Post (() => PerformSelector (sel, obj));

		/// <summary>Calls the managed method exported under <paramref name="sel"/>, if there is one.</summary>
		public virtual NSObject PerformSelector (Selector sel, NSObject obj)
		{
			var m = GetType ().GetMethods (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
				.FirstOrDefault (mi => mi.GetCustomAttributes (typeof (ExportAttribute), true).OfType<ExportAttribute> ().Any (e => e.Selector == sel?.Name));
			if (m is null)
				return null;
			var ps = m.GetParameters ();
			var result = m.Invoke (this, ps.Length == 0 ? null : new object [] { obj });
			return result as NSObject;
		}

		public virtual void PerformSelector (Selector sel, NSObject obj, double delay)
		{
			if (delay <= 0) {
				MainLoop.Post (() => PerformSelector (sel, obj));
				return;
			}
			MainLoop.PostDelayed (TimeSpan.FromSeconds (delay), () => PerformSelector (sel, obj));
		}

		public static NSObject FromObject (object obj)
		{
			switch (obj) {
			case null: return NSNull.Null;
			case NSObject o: return o;
			case string s: return new NSString (s);
			case bool b: return NSNumber.FromBoolean (b);
			case int i: return NSNumber.FromInt32 (i);
			case long l: return NSNumber.FromInt64 (l);
			case double d: return NSNumber.FromDouble (d);
			case float f: return NSNumber.FromFloat (f);
			case DateTime dt: return (NSDate) dt;
			case INativeObject n: return Runtime.TryGetNSObject (n.Handle) ?? new NSValue (n);
			}
			return null;
		}

		public override bool Equals (object obj) => obj is NSObject o && (ReferenceEquals (this, o) || (handle != IntPtr.Zero && o.handle == handle));
		// Goes through the virtual Equals, so subclasses that compare by value (NSString, ...) are honoured.
		public bool Equals (NSObject obj) => Equals ((object) obj);
		public override int GetHashCode () => handle == IntPtr.Zero ? base.GetHashCode () : handle.GetHashCode ();
		public override string ToString () => Description;

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (disposed)
				return;
			disposed = true;
			Runtime.UnregisterNSObject (this, handle);
			handle = NativeHandle.Zero;
			if (ownHandle != IntPtr.Zero) {
				Marshal.FreeHGlobal (ownHandle);
				ownHandle = IntPtr.Zero;
			}
			if (super != IntPtr.Zero) {
				Marshal.FreeHGlobal (super);
				super = IntPtr.Zero;
			}
		}
	}
}
