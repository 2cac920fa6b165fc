/*
 * Managed mirrors of native integer enumerations used by the navigation controls; each [Native]
 * enum is NSInteger-sized (long) and crosses to native code as its raw number, so every member's
 * value must stay equal to the native constant.
 */
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using CoreAnimation;
using Foundation;
using CoreFoundation;

namespace DevExpress.iOS.Navigation {
	[Native ("DXTabsAlignment")]
	public enum TabControlAlignment : long
	{
		Start = 0,
		End = 1,
		Center = 2,
	}

	[Native ("DXTabItemDisplayMode")]
	public enum TabControlItemDisplayMode : long
	{
		Unknown = 0,
		Text = 1,
		Icon = 2,
		TextAndIcon = 3,
	}

	[Native]
	public enum TabControlPosition : long
	{
		Unknown,
		Top,
		Bottom,
		Left,
		Right
	}

	[Native ("DXTabIconPosition")]
	public enum TabIconPosition : long
	{
		Unknown = 0,
		Top = 1,
		Bottom = 2,
		Left = 3,
		Right = 4,
	}

	[Native ("DXTabBarScrollMode")]
	public enum TabBarAutoScrollMode : long
	{
		Center = 0,
		Edge = 1,
		None = 2,
	}

	[Native ("DrawerTransitionMode")]
	public enum TransitionMode : long {
		Push = 0,
		/// <summary>
		/// Implicitly 1, and SlideOut 2, counting on from Push = 0.
		/// </summary>
		Reveal,
		SlideOut
	}

	[Native ("DXPagerScrollDirection")]
	public enum PagerScrollDirection : long
	{
		Horizontal = 0,
		Vertical = 1,
	}
}
