using System.Diagnostics.CodeAnalysis;
using Foundation;
using CoreFoundation;
using ObjCRuntime;
using CoreAnimation;
using CoreGraphics;
using CoreText;
using MobileCoreServices;
using UIKit;
using Vision;
using Photos;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// [Native] with a long base makes each value cross to the native side as a pointer-sized
	/// integer, so every number below must match the native library's value exactly.
	/// </summary>
	[Native]
	public enum DXCheckBoxPosition : long {
		Start,
		End,
		Top,
		Bottom
	}

	[Native]
	public enum DXCheckEditValue : long {
		/// <summary>
		/// The order runs opposite to the numbers: Indeterminate is 0, so an unset or default value
		/// reads as indeterminate rather than unchecked.
		/// </summary>
		Checked = 1,
		Indeterminate = 0,
		Unchecked = -1,
		// The name the MAUI check edit uses for the same state.
		Undefined = Indeterminate
	}

	[Native]
	public enum DXChipGroupLayoutType : long {
		Inline,
		Multiline,
		// The name the MAUI chip group uses for the same layout.
		SingleLine = Inline
	}

	[Native]
	public enum DXCornerMode : long {
		Round,
		Cut,
		Flat
	}

	[Native]
	public enum DXFrameType : long {
		Ellipse,
		Rectangle
	}

	[Native]
	public enum DXHorizontalAlignment : long {
		Center,
		Left,
		Right
	}

	[Native]
	public enum DXIconHorizontalPosition : long {
		Left,
		/// <summary>
		/// Right is 3, not 1; only 0 and 3 are defined here, so renumbering would break the match
		/// with native values.
		/// </summary>
		Right = 3
	}

	[Native]
	public enum DXIconMode : long {
		Never,
		Always,
		Auto
	}

	[Native]
	public enum DXTimeFormatMode : long {
		Auto,
		H12,
		H24,
		// The names the MAUI time edit uses for the same modes.
		HourFormat12 = H12,
		HourFormat24 = H24
	}

	[Native]
	public enum DXUpDownIconAlignment : long {
		Start,
		End,
		Both
	}

	[Native]
	public enum DXVerticalAlignment : long {
		Center,
		Top,
		Bottom
	}
}

namespace DevExpress.iOS.Popup {
	[Native]
	public enum DXDropdownHorizontalAlignment : long {
		Default,
		Left,
		Center,
		Right,
		Stretch
	}

	[Native]
	public enum DXDropdownVerticalAlignment : long {
		Default,
		Top,
		Center,
		Bottom
	}

	[Native]
	public enum DXPlacement : long {
		Left,
		Right,
		Top,
		Bottom
	}
}
