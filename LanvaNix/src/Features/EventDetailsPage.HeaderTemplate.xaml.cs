using Microsoft.Maui.Controls.Shapes;
using LanvaNix._Common;
using LanvaNix._Common.Components;
using LanvaNix.Features.Schedules.Cells;
using LanvaNix.Resources;

namespace LanvaNix.Features
{
    public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
    {
#if false // repeat of the constructor in EventDetailsPage.xaml.cs (the one the container calls); another layout: fills a _scheduleContainer that EventDetailsPage.xaml lacks
		readonly EventHeaderDetailsCell _eventHeaderDetailsCell;
		SchedulesViewCell _schedulesViewCell;
		public EventDetailsPage()
        {
			InitializeComponent();

			_eventHeaderDetailsCell = new EventHeaderDetailsCell();
			_schedulesViewCell = new SchedulesViewCell();

            BindingContextChanged += BindProperties;
        }
#endif

		private static DataTemplate CreateEventHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var layout = new VerticalStackLayout();
				layout.Children.Add(new EventHeaderDetailsCell());
				layout.Children.Add(new LineSeparatorComponent { Margin = new Thickness(16, 0) });
				return layout;
			});
		}

#if false // goes with the left-out constructor above (fills _scheduleContainer, which EventDetailsPage.xaml lacks)
		private void BindProperties(object sender, EventArgs e)
        {
			// Only an EventDetailsViewModel fills the container; any other binding context adds
			// nothing.
			if (BindingContext is EventDetailsViewModel vm)
			{
				_eventHeaderDetailsCell.BindingContext = vm;
				_scheduleContainer.Add(_eventHeaderDetailsCell);
				_scheduleContainer.Add(new LineSeparatorComponent { Margin = new Thickness(AppSpacing.SMALL, 0) });

				// Each entry gets its own cell bound to that entry, followed by a separator, so
				// the last entry also ends with one. With no entries, only the header and its
				// separator appear.
				for (var i = 0; i < vm.Schedules.Value.Count; ++i)
				{

                    _schedulesViewCell = new SchedulesViewCell();
                    _schedulesViewCell.BindingContext = vm.Schedules.Value[i];

                    _scheduleContainer.Add(_schedulesViewCell);

					_scheduleContainer.Add(new LineSeparatorComponent { Margin = new Thickness(AppSpacing.SMALL, 0) });
				}

            }
        }
#endif
    }
}
