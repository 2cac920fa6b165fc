// Stand-in for UIKit.UIBarButtonItem (iOS SDK): a toolbar / navigation bar button; Clicked runs when it is pressed.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIBarButtonItem", true)]
	public class UIBarButtonItem : NSObject {
		public UIBarButtonItem () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		public UIBarButtonItem (UIBarButtonSystemItem systemItem) : this () { SystemItem = systemItem; }
		public UIBarButtonItem (UIBarButtonSystemItem systemItem, EventHandler handler) : this (systemItem) { Clicked += handler; }
		public UIBarButtonItem (string title, UIBarButtonItemStyle style, EventHandler handler) : this () { Title = title; Style = style; Clicked += handler; }
		public UIBarButtonItem (UIImage image, UIBarButtonItemStyle style, EventHandler handler) : this () { Image = image; Style = style; Clicked += handler; }
		public UIBarButtonItem (UIView customView) : this () { CustomView = customView; }
		protected internal UIBarButtonItem (NativeHandle handle) : base (handle) { }

		public UIBarButtonSystemItem? SystemItem { get; }
		public virtual string Title { get; set; }
		public virtual UIImage Image { get; set; }
		public virtual UIBarButtonItemStyle Style { get; set; }
		public virtual UIView CustomView { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual UIColor TintColor { get; set; }

		public event EventHandler Clicked;

		/// <summary>Presses the item: raises Clicked when it is enabled.</summary>
		public void SendClicked ()
		{
			if (Enabled)
				Clicked?.Invoke (this, EventArgs.Empty);
		}
	}

	public enum UIBarButtonItemStyle : long {
		Plain = 0,
		Bordered = 1,
		Done = 2,
	}

	public enum UIBarButtonSystemItem : long {
		Done,
		Cancel,
		Edit,
		Save,
		Add,
		FlexibleSpace,
		FixedSpace,
		Compose,
		Reply,
		Action,
		Organize,
		Bookmarks,
		Search,
		Refresh,
		Stop,
		Camera,
		Trash,
		Play,
		Pause,
		Rewind,
		FastForward,
		Undo,
		Redo,
		/// <summary>
		/// The SDK value is 24. The member with value 23 is left out of this stub.
		/// </summary>
		Close = 24,
	}
}
