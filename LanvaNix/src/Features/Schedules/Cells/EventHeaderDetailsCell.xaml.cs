/*
 * Shows an event's date and time in one of two XAML layouts, picking the compressed or expanded
 * one from a bindable flag whose change callback swaps which layout is visible.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.Cells;

public partial class EventHeaderDetailsCell : ContentView
{
	private static readonly BindableProperty UseCompressedTimeProperty = BindableProperty.Create(nameof(UseCompressedTime),
		typeof(bool),
		typeof(EventHeaderDetailsCell), default(bool),
		propertyChanged: OnContentChanged);
	
	public EventHeaderDetailsCell()
	{
		InitializeComponent();
	}
	
	public bool UseCompressedTime
	{
		get => (bool)GetValue(UseCompressedTimeProperty);
		// Settable only while the cell is being created.
		init => SetValue(UseCompressedTimeProperty, value);
	}
	
	private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is not EventHeaderDetailsCell control || newValue is not bool useCompressed) return;
		// Keeps exactly one of the two layouts visible.
		control.CompressedDateTimeLayout.IsVisible = useCompressed;
		control.ExpandedDateTimeLayout.IsVisible = !useCompressed;
	}
}
