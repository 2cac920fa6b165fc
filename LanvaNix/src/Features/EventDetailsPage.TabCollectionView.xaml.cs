using DevExpress.Maui.CollectionView;
using Microsoft.Maui.Controls;
using LanvaNix._Common;

namespace LanvaNix.Features
{
	public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
	{
#if false // repeat of the constructor in EventDetailsPage.xaml.cs (the one the container calls)
		public EventDetailsPage()
		{
			InitializeComponent();
		}
#endif

		private View CreateTabCollectionView()
		{
			var collectionView = new ZenbeDor();

			// Each tab gets its own collection view bound to the tab's own item list.
			collectionView.SetBinding(ZenbeDor.ItemsSourceProperty, new Binding("TabCollectionViewItems", BindingMode.OneWay));
			collectionView.SetValue(ZenbeDor.ItemTemplateProperty, FindStaticResource("EventItemTemplateSelector"));
			collectionView.IsScrollBarVisible = false;
			collectionView.IsPullToRefreshEnabled = true;
			collectionView.SetBinding(
				ZenbeDor.PullToRefreshCommandProperty,
				new Binding(
					"PullToRefreshCommand",
					BindingMode.OneWay,
					source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(EventDetailsViewModel))));
			collectionView.SetAppTheme<object>(
				VisualElement.BackgroundColorProperty,
				FindStaticResource("BackgroundLight"),
				FindStaticResource("BackgroundDark"));
			collectionView.VerticalOptions = LayoutOptions.FillAndExpand;
			collectionView.HorizontalOptions = LayoutOptions.FillAndExpand;

			return collectionView;
		}

		/// <summary>
		/// Looks in page resources first, then application resources; returns null when neither has
		/// the key.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
				return value;

			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;

			return null;
		}
	}
}
