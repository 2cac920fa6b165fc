using LanvaNix._Common;
using LanvaNix._Common.Cells;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
#if false // repeat of LoadDataTemplate in EventDetailsPage.LocationTemplate.xaml.cs (which also gives the cell its own name scope)
	/// <summary>
	/// The factory runs once per item, so each entry gets its own InformationCell.
	/// </summary>
	static DataTemplate LoadDataTemplate() => new( () => new InformationCell() );
#endif
}
