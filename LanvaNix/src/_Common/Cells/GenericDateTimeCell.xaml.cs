using System.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.ExtensionMethods;

namespace LanvaNix._Common.Cells;

public partial class GenericDateTimeCell
{
	/// <summary>
	/// Only set when the binding context is a GenericDateTimeViewItem; stays null until then, and
	/// both handlers skip work while null.
	/// </summary>
	protected GenericDateTimeViewItem viewItem;

	public GenericDateTimeCell()
	{
		InitializeComponent();
	}

	protected override void OnBindingContextChanged()
	{
		base.OnBindingContextChanged();

		if (BindingContext is GenericDateTimeViewItem vi)
		{
			viewItem = vi;

			// adjust the margin when the time picker is hidden
			if (viewItem?.ShowTime != true)
			{
				// Negative right margin only; it is never reset if ShowTime later becomes true.
				grid.Margin = new Thickness(0, 0, -4, 0);
			}
		}
	}

	private void TimePicker_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// make sure time selected is not less than the min
		if (e?.PropertyName.EqualsIgnoreCase("Time") == true && viewItem != null)
		{
			// Clamping here sets Time again, which raises this handler a second time; by then the
			// value equals the minimum, so it does not loop.
			if (timePicker.Time < viewItem.MinTimeSpan)
			{
				timePicker.Time = viewItem.MinTimeSpan;
			}

			// invoke time changed action sent back from the view model
			viewItem.TimeChangedAction?.Invoke(timePicker.Time.GetValueOrDefault());
		}
	}

	private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
	{
		// invoke date changed action sent back from the view model
		viewItem?.DateTimeChangedAction?.Invoke(e.NewDate.GetValueOrDefault());
	}
}
