// Stand-in for UIKit.UITraitCollection (iOS SDK): the traits of the environment (light style, scale 3, compact width).
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITraitCollection", true)]
	public class UITraitCollection : NSObject {
		public UITraitCollection () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected internal UITraitCollection (NativeHandle handle) : base (handle) { }

		public static UITraitCollection Current { get; set; } = new UITraitCollection ();

		/// <summary>
		/// These defaults are fixed here; a new UIKit trait collection leaves style, scale and size
		/// classes unspecified.
		/// </summary>
		public virtual UIUserInterfaceStyle UserInterfaceStyle { get; private set; } = UIUserInterfaceStyle.Light;
		public virtual nfloat DisplayScale { get; private set; } = 3;
		public virtual UIUserInterfaceSizeClass HorizontalSizeClass { get; private set; } = UIUserInterfaceSizeClass.Compact;
		public virtual UIUserInterfaceSizeClass VerticalSizeClass { get; private set; } = UIUserInterfaceSizeClass.Regular;

		public static UITraitCollection FromUserInterfaceStyle (UIUserInterfaceStyle userInterfaceStyle) => new UITraitCollection { UserInterfaceStyle = userInterfaceStyle };
		public static UITraitCollection FromDisplayScale (nfloat scale) => new UITraitCollection { DisplayScale = scale };

		public override string Description => $"<UITraitCollection; UserInterfaceStyle = {UserInterfaceStyle}; DisplayScale = {DisplayScale}; HorizontalSizeClass = {HorizontalSizeClass}>";
	}
}
