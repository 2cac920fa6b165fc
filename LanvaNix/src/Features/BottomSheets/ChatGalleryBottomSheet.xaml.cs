/*
 * Shows a chat's images in a bottom sheet as a three-column grid. Assigning ImageUrlList regroups
 * the flat URL list into ChatImageRow objects, each holding up to three URLs, and replaces Images
 * with the result. Tapping the done label flashes it and closes the sheet through the
 * bottom-sheets service.
 */
using System.Collections.ObjectModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Behaviors;
using LanvaNix.Features.Chat.Controls;
using LanvaNix.Library.Maui;
using LanvaNix.Services;

namespace LanvaNix.Features.BottomSheets;
public partial class ChatGalleryBottomSheet : BaseDXBottomSheet
{
    public static BindableProperty TeamProperty = BindableProperty.Create("Team", typeof(TeamChatAvatarModel), typeof(ChatMembersBottomSheet), null, BindingMode.OneWay);
    public TeamChatAvatarModel Team
    {
        get => (TeamChatAvatarModel)GetValue(TeamProperty);
        set => SetValue(TeamProperty, value);
    }
	
	private static BindableProperty ImagesProperty = BindableProperty.Create("Images", typeof(ObservableCollection<ChatImageRow>), typeof(ChatMembersBottomSheet), new ObservableCollection<ChatImageRow>(), BindingMode.OneWay);
    public ObservableCollection<ChatImageRow> Images
    {
        get => (ObservableCollection<ChatImageRow>)GetValue(ImagesProperty);
        set => SetValue(ImagesProperty, value);
    }
	
	public static BindableProperty ImageUrlListProperty = BindableProperty.Create("ImageUrlList", typeof(List<string>), typeof(ChatMembersBottomSheet), null, BindingMode.OneWay, propertyChanged: OnImageUrlListChanged);
		
	/// <summary>
	/// Runs when ImageUrlList gets a new value. The slot for each URL is chosen by count % 3, and a
	/// row is added once its third slot is filled. Seven URLs give the rows (1,2,3), (4,5,6) and
	/// (7).
	/// </summary>
	private static void OnImageUrlListChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is ChatGalleryBottomSheet page)
		{
			var chatImages = new ObservableCollection<ChatImageRow>();

			int count = 0;
			var currentChatImageRow = new ChatImageRow();

			foreach (var img in page.ImageUrlList)
			{
				if (count % 3 == 0)
				{
					currentChatImageRow.ImageUrl1 = img;
				}
				if (count % 3 == 1)
				{
					currentChatImageRow.ImageUrl2 = img;
				}
				if (count % 3 == 2)
				{
					currentChatImageRow.ImageUrl3 = img;

					chatImages.Add(currentChatImageRow);
					// A fresh row after each full one means a count that is a multiple of three
					// leaves an empty row, which the check below does not add.
					currentChatImageRow = new ChatImageRow();
				}
				count++;
				
			}

			// Edge case: if last row has fewer than 3 images
			if (!string.IsNullOrEmpty(currentChatImageRow.ImageUrl1))
			{
				chatImages.Add(currentChatImageRow);
			}

			// A new collection is assigned rather than the old one changed, so Images raises a
			// property change with the regrouped rows.
			page.Images = chatImages;
		}
	}
    public List<string> ImageUrlList
    {
        get => (List<string>)GetValue(ImageUrlListProperty);
        set => SetValue(ImageUrlListProperty, value);
    }

	public ChatGalleryBottomSheet()
	{
		InitializeComponent();
	}
	
	void OnDoneTapped(object sender, TappedEventArgs e)
    {
        if (sender is Label label)
        {
            GlobalBehaviors.ButtonFlashLabel(label);
        }
		
        // The sheet closes itself by passing this instance to the service resolved from Locator.
        Locator.GetService<IBottomSheetsService>().Close(this);
    }
}
