// Stand-in for UIKit.UIButton (iOS SDK): a control with a title, title color and image per state.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIButton", true)]
	public class UIButton : UIControl {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIButton");

		readonly Dictionary<UIControlState, string> titles = new ();
		readonly Dictionary<UIControlState, UIColor> titleColors = new ();
		readonly Dictionary<UIControlState, UIImage> images = new ();
		UILabel titleLabel;
		UIImageView imageView;

		public UIButton () { }
		public UIButton (CGRect frame) : base (frame) { }
		public UIButton (UIButtonType type) { ButtonType = type; }
		protected UIButton (NSObjectFlag t) : base (t) { }
		protected internal UIButton (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static UIButton FromType (UIButtonType type) => new UIButton (type);

		public UIButtonType ButtonType { get; }

		public virtual UILabel TitleLabel => titleLabel ??= new UILabel ();
		public virtual UIImageView ImageView => imageView ??= new UIImageView ();
		public virtual UIEdgeInsets ContentEdgeInsets { get; set; }
		public virtual UIMenu Menu { get; set; }
		public virtual bool ShowsMenuAsPrimaryAction { get; set; }

		static T ForState<T> (Dictionary<UIControlState, T> map, UIControlState state) =>
			map.TryGetValue (state, out var v) ? v : (map.TryGetValue (UIControlState.Normal, out var n) ? n : default);

		public virtual void SetTitle (string title, UIControlState forState)
		{
			titles [forState] = title;
			TitleLabel.Text = CurrentTitle;
		}

		public virtual string Title (UIControlState state) => ForState (titles, state);
		/// <summary>
		/// Neither this nor SetImage updates TitleLabel or ImageView here; UIKit shows the current
		/// state's title color and image in them.
		/// </summary>
		public virtual void SetTitleColor (UIColor color, UIControlState forState) => titleColors [forState] = color;
		public virtual UIColor TitleColor (UIControlState state) => ForState (titleColors, state);
		public virtual void SetImage (UIImage image, UIControlState forState) => images [forState] = image;
		public virtual UIImage ImageForState (UIControlState state) => ForState (images, state);

		public virtual string CurrentTitle => ForState (titles, State);
		public virtual UIColor CurrentTitleColor => ForState (titleColors, State);
		public virtual UIImage CurrentImage => ForState (images, State);

		public override CGSize SizeThatFits (CGSize size)
		{
			var t = TitleLabel.SizeThatFits (size);
			var i = CurrentImage?.Size ?? CGSize.Empty;
			var ins = ContentEdgeInsets;
			return new CGSize (t.Width + i.Width + ins.Left + ins.Right, Math.Max ((double) t.Height, (double) i.Height) + (double) (ins.Top + ins.Bottom));
		}
	}

	public enum UIButtonType : long {
		Custom = 0,
		System = 1,
		DetailDisclosure = 2,
		InfoLight = 3,
		InfoDark = 4,
		ContactAdd = 5,
		Close = 7,
	}
}
