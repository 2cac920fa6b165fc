/*
 * Public enums and a tap-event delegate used to configure tab headers, tab item lengths, popup
 * alignment and toolbar item placement.
 */
namespace DevExpress.Maui.Controls;

/// <summary>
/// Byte-backed; Default is the zero value, so an unassigned field of this type reads as Default.
/// </summary>
public enum HeaderContentPosition : byte
{
	Default,
	Top,
	Bottom,
	Left,
	Right,
}


public enum HeaderElements : byte
{
	Default,
	Text,
	Icon,
	TextAndIcon,
}


public enum IconHorizontalPosition
{
	Left,
	Right,
}


public enum ItemHeaderPlacement : byte
{
	Center,
	Edge,
	None
}

public delegate void ItemHeaderTappedEventHandler(object? sender, ItemHeaderTappedEventArgs e);

public enum NotifyTabItemCollectionChangedAction
{
	Add,
	Remove,
	Replace,
	Reset
}

public enum PopupHorizontalAlignment
{
	Default,
	Left,
	Center,
	Right,
	Stretch
}

public enum PopupVerticalAlignment
{
	Default,
	Top,
	Center,
	Bottom
}


public enum TabHeaderUnitType
{
	Absolute,
	Auto
}


public enum TabItemLengthUnitType
{
	Absolute,
	Star,
	Auto
}


public enum ToolbarItemPlacement
{
	ToolStrip,
	FixedLeft,
	FixedRight,
}
