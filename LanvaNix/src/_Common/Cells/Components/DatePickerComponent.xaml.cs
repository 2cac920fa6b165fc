/*
 * Shows a cover over the date picker on construction and hides it once a date that IsToday rejects
 * is selected.
 */
using LanvaNix.ExtensionMethods;

namespace LanvaNix._Common.Cells.Components;

public partial class DatePickerComponent : ContentView
{
	public DatePickerComponent()
	{
		InitializeComponent();
        datePickerCover.IsVisible = true;
    }

    private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
    {
        // A null NewDate becomes the default DateTime before the check; nothing here shows the
        // cover again.
        if (!e.NewDate.GetValueOrDefault().IsToday())
		{
            datePickerCover.IsVisible = false;
        }
    }
}
