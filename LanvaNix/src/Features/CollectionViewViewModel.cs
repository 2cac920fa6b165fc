/*
 * Supplies a fixed, mixed list of small, medium and big items for a collection view to display.
 * The constructor calls Load, which builds a new ObservableCollection of hard-coded entries. Load
 * assigns that collection through the Items property, which the CommunityToolkit source generator
 * creates from the items field, so bound views get a property-changed notification. Load is
 * virtual, so a derived view model can supply different data while keeping the same construction
 * path. The three item kinds are interleaved in no fixed pattern, and ItemTemplateSelector later
 * tells them apart by runtime type.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix.Features;

public partial class CollectionViewViewModel : ObservableObject
{
	/// <summary>
	/// The generator turns this field into a public Items property. Its setter raises
	/// PropertyChanging and PropertyChanged only when the new value differs from the current one
	/// under the default equality comparer. Code inside the class should assign Items rather than
	/// the field: writing the field directly skips the notification, so a bound view keeps showing
	/// the old collection. The field is null until Load first runs.
	/// </summary>
	[ObservableProperty]
	private ObservableCollection<BaseItem> items;

	/// <summary>
	/// With the base Load, construction always ends with a populated Items, so a view bound right
	/// after creating the view model sees data without any further call.
	/// </summary>
	public CollectionViewViewModel()
	{
		// Because Load is virtual, this call runs a derived override before the derived
		// constructor body has executed. An override therefore must not depend on state that the
		// derived constructor sets, although derived field initializers have already run by this
		// point.
		Load();
	}

	/// <summary>
	/// Calling Load again replaces the whole collection instead of clearing and refilling it. Views
	/// pick up the new instance through the Items property notification rather than through
	/// per-item CollectionChanged events. Any reference a caller kept to the old collection no
	/// longer matches what is shown. An override may build a different list, but it should assign
	/// Items so the notification fires.
	/// </summary>
	public virtual void Load()
	{
		// Builds 34 entries in display order: 10 SmallItem, 12 MediumItem and 12 BigItem, all with
		// filler text. Some titles occur twice, such as Medium cell 1 and Big cell 1, and each
		// occurrence is a separate instance, so nothing may rely on titles being unique. SmallItem
		// entries set only Title and Description, MediumItem adds SubTitle, and BigItem also sets
		// LongDescription. A template for a smaller kind therefore has no larger-kind properties
		// to bind.
		Items = new ObservableCollection<BaseItem>
		{
			new SmallItem {Title = "Small cell 1", Description = "Small cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new MediumItem { Title = "Medium cell 1", SubTitle = "Medium cell 1 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 2", SubTitle = "Medium cell 2 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new SmallItem {Title = "Small cell 2", Description = "Small cell 2 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new BigItem {Title = "Big cell 1", SubTitle = "Big cell 1 subtitle", Description = "Big cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 1 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 2", SubTitle = "Big cell 2 subtitle", Description = "Big cell 2 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 2 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new SmallItem {Title = "Small cell 3", Description = "Small cell 3 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new SmallItem {Title = "Small cell 4", Description = "Small cell 4 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new SmallItem {Title = "Small cell 5", Description = "Small cell 5 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new MediumItem { Title = "Medium cell 1", SubTitle = "Medium cell 1 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new SmallItem {Title = "Small cell 6", Description = "Small cell 6 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new BigItem {Title = "Big cell 1", SubTitle = "Big cell 1 subtitle", Description = "Big cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 1 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new SmallItem {Title = "Small cell 8", Description = "Small cell 8 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new SmallItem {Title = "Small cell 9", Description = "Small cell 9 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new MediumItem { Title = "Medium cell 2", SubTitle = "Medium cell 2 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 3", SubTitle = "Medium cell 3 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new SmallItem {Title = "Small cell 10", Description = "Small cell 10 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new BigItem {Title = "Big cell 2", SubTitle = "Big cell 2 subtitle", Description = "Big cell 2 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 2 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 3", SubTitle = "Big cell 3 subtitle", Description = "Big cell 3 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 3 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 4", SubTitle = "Medium cell 4 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 5", SubTitle = "Medium cell 5 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 4", SubTitle = "Big cell 4 subtitle", Description = "Big cell 4 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 4 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 5", SubTitle = "Big cell 5 subtitle", Description = "Big cell 5 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 5 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 6", SubTitle = "Medium cell 6 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 7", SubTitle = "Medium cell 7 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 6", SubTitle = "Big cell 6 subtitle", Description = "Big cell 6 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 6 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 7", SubTitle = "Big cell 7 subtitle", Description = "Big cell 7 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 7 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 8", SubTitle = "Medium cell 8 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 9", SubTitle = "Medium cell 9 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 8", SubTitle = "Big cell 8 subtitle", Description = "Big cell 8 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 8 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new BigItem {Title = "Big cell 9", SubTitle = "Big cell 9 subtitle", Description = "Big cell 9 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 9 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new MediumItem { Title = "Medium cell 10", SubTitle = "Medium cell 10 subtitle",  Description = "Medium cell 1 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" },
			new SmallItem {Title = "Small cell 7", Description = "Small cell 7 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd"},
			new BigItem {Title = "Big cell 10", SubTitle = "Big cell 10 subtitle", Description = "Big cell 10 Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd", LongDescription = "Big cell 10 Long Description sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd sdvdfkv sdvjdfkjv vdfjhkv sdvudhfjkvd sduivdfhiv dfvdfhiuv dvdfhviuf dfuvhdfiuvf dfuvihdfiuv dfvuiyfd" }
		};
	}
}
