#nullable disable
using LanvaNix._Common;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager {
	#region Variables

	#endregion

	#region Constructors

#if false // repeat of the constructor in EventDetailsPage.xaml.cs (the one the container calls)
	public EventDetailsPage(IEventDetailsViewManager viewManager) : base() {
		// Assigned before InitializeComponent, so the view manager holds this page before its
		// layout loads.
		viewManager.Page = this;

		this.InitializeComponent();
	}
#endif

	#endregion
}
