/*
 * Builds the data template for one message row and a helper that packages a team as navigation
 * query data. Labels and swipe visibility bind to the row's TeamMessageItem. The tap, trash and
 * reply commands bind to the TeamMessagesViewModel found up the visual tree, and each passes the
 * row item as its parameter.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features
{
	public partial class TeamMessagesPage : MauiContentPage<TeamMessagesViewModel> 
	{
		internal static DataTemplate CreateTeamMessageTemplate()
		{
			return new DataTemplate(() =>
			{
				// A row's binding context is the item, so commands are looked up on the nearest
				// ancestor whose binding context is a TeamMessagesViewModel.
				var viewModelSource = new RelativeBindingSource(
					RelativeBindingSourceMode.FindAncestorBindingContext,
					typeof(TeamMessagesViewModel)
				);

				var subjectLabel = new Label { FontAttributes = FontAttributes.Bold };
				subjectLabel.SetBinding(Label.TextProperty, "Value.Subject");

				var recipientLabel = new Label();
				recipientLabel.SetBinding(Label.TextProperty, nameof(TeamMessageItem.RecipientDisplay));

				var bodyLabel = new Label { MaxLines = 2, LineBreakMode = LineBreakMode.TailTruncation };
				bodyLabel.SetBinding(Label.TextProperty, "Value.Body");

				var sentOnLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
				sentOnLabel.SetBinding(Label.TextProperty, nameof(TeamMessageItem.SentOnDisplayDate));

				var content = new Grid
				{
					Padding = new Thickness(16, 8),
					ColumnDefinitions =
					{
						new ColumnDefinition(GridLength.Star),
						new ColumnDefinition(GridLength.Auto)
					}
				};
				// Column 0 takes the remaining width for recipient, subject and a body cut to two
				// lines; column 1 sizes to the date.
				content.Add(new VerticalStackLayout { recipientLabel, subjectLabel, bodyLabel }, 0, 0);
				content.Add(sentOnLabel, 1, 0);

				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(TeamMessagesViewModel.MessageClickedCommand), source: viewModelSource));
				// Binding "." passes the row's TeamMessageItem itself as the argument that
				// MessageClicked receives.
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				content.GestureRecognizers.Add(tapGesture);

				var trashItem = new SwipeItem { Text = AppRes.Trash };
				// Visibility follows the item's folder, so the trash action appears only for Inbox
				// and Sent rows.
				trashItem.SetBinding(SwipeItem.IsVisibleProperty, nameof(TeamMessageItem.DeleteSwipeGestureEnabled));
				trashItem.SetBinding(SwipeItem.CommandProperty, new Binding(nameof(TeamMessagesViewModel.MoveMessageToTrashCommand), source: viewModelSource));
				trashItem.SetBinding(SwipeItem.CommandParameterProperty, new Binding("."));

				var replyItem = new SwipeItem { Text = "Reply" };
				// The reply action appears only for Inbox rows, and its command receives the row
				// item as the message being replied to.
				replyItem.SetBinding(SwipeItem.IsVisibleProperty, nameof(TeamMessageItem.ReplySwipeGestureEnabled));
				replyItem.SetBinding(SwipeItem.CommandProperty, new Binding(nameof(TeamMessagesViewModel.NavigateToReplyCommand), source: viewModelSource));
				replyItem.SetBinding(SwipeItem.CommandParameterProperty, new Binding("."));

				return new SwipeView
				{
					RightItems = new SwipeItems { trashItem },
					LeftItems = new SwipeItems { replyItem },
					Content = content
				};
			});
		}
	}

	public static class TeamMessagesQueryProperty
	{
		public static Dictionary<string, object>? Create(Services.Model.TSTeam? team)
		{
			Dictionary<string, object> queryProps = new Dictionary<string, object>();
			if (team is not null)
			{
				queryProps.Add("TSTeam", team);
			}

			// Yields null rather than an empty dictionary when team is null.
			return queryProps.Count > 0 ? queryProps : null;
		}
	}
}
