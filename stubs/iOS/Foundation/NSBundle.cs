// Stand-in for Foundation.NSBundle (iOS SDK): the app bundle is the folder the program runs from. It
// holds no compiled nibs, so LoadNib makes a nib's view from the managed class registered under its name.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSBundle", true)]
	public class NSBundle : NSObject {
		readonly string path;

		NSBundle (string path) : base (NSObjectFlag.Empty)
		{
			this.path = path;
			InitializeHandle (NativeHandle.Zero, "initWithPath:");
		}

		protected internal NSBundle (NativeHandle handle) : base (handle) { }

		public static NSBundle MainBundle { get; } = new NSBundle (AppContext.BaseDirectory.TrimEnd ('/'));

		NSDictionary info;

		/// <summary>
		/// The bundle with the identifier: the app's own, or a system framework of the stand-in
		/// device (iOS 17.0), described by its Info.plist version; other identifiers are not found.
		/// </summary>
		public static NSBundle FromIdentifier (string str)
		{
			if (str == MainBundle.BundleIdentifier)
				return MainBundle;
			if (str is not null && systemFrameworks.TryGetValue (str, out var version)) {
				var b = new NSBundle ("/System/Library/Frameworks/" + str.Substring (str.LastIndexOf ('.') + 1) + ".framework");
				b.info = NSDictionary.FromObjectsAndKeys (new object [] { str, version }, new object [] { "CFBundleIdentifier", "CFBundleShortVersionString" });
				return b;
			}
			return null;
		}

		static readonly Dictionary<string, string> systemFrameworks = new () {
			["com.apple.CFNetwork"] = "1474",
			["com.apple.UIKit"] = "1.0",
			["com.apple.Foundation"] = "2048",
		};

		public static NSBundle FromPath (string path) => Directory.Exists (path) ? new NSBundle (path) : null;

		public virtual string BundlePath => path;
		public virtual string ResourcePath => path;
		public virtual NSUrl BundleUrl => NSUrl.FromFilename (path);
		public virtual string BundleIdentifier => System.Reflection.Assembly.GetEntryAssembly ()?.GetName ().Name;
		public virtual NSDictionary InfoDictionary => info ??= new NSDictionary ();
		public virtual string [] PreferredLocalizations => new [] { "en" };

		public virtual NSObject ObjectForInfoDictionary (string key) => InfoDictionary.ObjectForKey (new NSString (key));

		/// <summary>The file <paramref name="name"/>.<paramref name="ofType"/> in the bundle, or null.</summary>
		public virtual string PathForResource (string name, string ofType)
		{
			var file = Path.Combine (path, string.IsNullOrEmpty (ofType) ? name : name + "." + ofType);
			return File.Exists (file) ? file : null;
		}

		public virtual string GetLocalizedString (string key, string value, string table) => string.IsNullOrEmpty (value) ? key : value;
		public virtual string LocalizedString (string key, string comment) => key;

		/// <summary>
		/// The objects of the nib <paramref name="nibName"/>. No compiled nib ships here, so its top-level view is the
		/// managed view class registered under the nib's name, made as unarchiving makes it (initWithCoder:); its
		/// outlets get new objects of their declared types (each view in a plain container of its own inside the
		/// top-level view, as the nib's layout is not known); then it is woken (AwakeFromNib). No such class: none.
		/// </summary>
		public virtual NSArray LoadNib (string nibName, NSObject owner, NSDictionary options)
		{
			var type = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).SelectMany (LoadableTypes)
				.FirstOrDefault (t => typeof (UIKit.UIView).IsAssignableFrom (t) && !t.IsAbstract
					&& t.GetCustomAttributes (typeof (RegisterAttribute), false).OfType<RegisterAttribute> ().Any (r => r.Name == nibName));
			if (type is null)
				return new NSArray ();
			var view = (UIKit.UIView) Unarchive (type);
			const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			foreach (var outlet in type.GetProperties (flags).Where (p => p.CanWrite && p.IsDefined (typeof (OutletAttribute), true))) {
				var value = Unarchive (outlet.PropertyType);
				if (value is UIKit.UIView outletView) {
					var container = new UIKit.UIView ();
					container.AddSubview (outletView);
					view.AddSubview (container);
				}
				outlet.SetValue (view, value);
			}
			view.AwakeFromNib ();
			return NSArray.FromNSObjects (view);
		}

		static IEnumerable<Type> LoadableTypes (System.Reflection.Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (System.Reflection.ReflectionTypeLoadException e) {
				return e.Types.Where (t => t is not null);
			}
		}

		/// <summary>An object of a nib, through its initWithCoder: constructor where it has one, else its plain one.</summary>
		static object Unarchive (Type type)
		{
			var ctor = type.GetConstructor (new [] { typeof (NSCoder) });
			return ctor is not null ? ctor.Invoke (new object [] { new NSCoder () }) : Activator.CreateInstance (type, true);
		}
	}
}
