using LanvaNix._Common;
using LanvaNix._Common.Cells;

namespace LanvaNix.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
	/// <summary>
	/// The factory runs once per item, so each entry gets its own InformationCell.
	/// </summary>
	static DataTemplate LoadDataTemplate() => new( () => new InformationCell() );
}
