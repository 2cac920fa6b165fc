// Stand-in for UIKit.UINib (iOS SDK): a nib known by name. No compiled nib ships here: objects are made
// from the managed class the nib is named after (as a view-cell nib names its cell class), with no
// outlets connected; a nib with no such class holds nothing.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UINib", true)]
	public class UINib : NSObject {
		UINib (string name) : base (NSObjectFlag.Empty)
		{
			Name = name;
			InitializeHandle (NativeHandle.Zero, "nibWithNibName:bundle:");
		}

		protected internal UINib (NativeHandle handle) : base (handle) { }

		public static UINib FromName (string name, NSBundle bundleOrNil) => new UINib (name ?? throw new ArgumentNullException (nameof (name)));

		public string Name { get; }

		/// <summary>The managed view class named like the nib, or null.</summary>
		internal Type ViewType {
			get {
				foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
					if (asm.IsDynamic)
						continue;
					Type [] types;
					try {
						types = asm.GetTypes ();
					} catch (System.Reflection.ReflectionTypeLoadException e) {
						types = e.Types.Where (t => t is not null).ToArray ();
					}
					var t = types.FirstOrDefault (t => t.Name == Name && typeof (UIView).IsAssignableFrom (t) && !t.IsAbstract);
					if (t is not null)
						return t;
				}
				return null;
			}
		}

		/// <summary>Makes the nib's view, as nib loading does: through the class's handle constructor, then AwakeFromNib.</summary>
		internal UIView InstantiateView ()
		{
			var type = ViewType;
			if (type is null)
				return null;
			const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			var ctor = type.GetConstructor (flags, null, new [] { typeof (NativeHandle) }, null);
			var view = ctor is not null
				? (UIView) ctor.Invoke (new object [] { new NativeHandle (Runtime.AllocateFakeHandleForNative ()) })
				: (UIView) Activator.CreateInstance (type, true);
			view.AwakeFromNib ();
			return view;
		}

		public NSObject [] Instantiate (NSObject ownerOrNil, NSDictionary optionsOrNil)
		{
			var view = InstantiateView ();
			return view is null ? Array.Empty<NSObject> () : new NSObject [] { view };
		}
	}
}
