/*
 * Renders one chat message as a MAUI content view, exposing bindable properties for text, spans,
 * attachment, sender, timing, avatar, reactions and commands. Among these properties, only
 * MessageSpans reacts to changes: its handler rebuilds the label named chatLabel, either as a
 * formatted string with links or as plain Text. The fallback reads Text at the moment the spans
 * change, so Text should already hold its value by then. A separate image-loaded handler asks the
 * layout to measure the view again.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.Graphics;
using LanvaNix.Features.Chat.Models;
using LanvaNix._Common;
using FFImageLoading.Maui;
using LanvaNix.Features.Chat.ViewModels;
using LanvaNix.Services.Model;
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Platform;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Chat.Controls;

public partial class ChatMessageView : Microsoft.Maui.Controls.ContentView
{
	//
	// Bindable Properties
	//

	public static BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ChatMessageView));

	/// <summary>
	/// This is the one property in the view with a propertyChanged callback, so assigning a new
	/// list here rewrites chatLabel's content.
	/// </summary>
	public static BindableProperty MessageSpansProperty = BindableProperty.Create(nameof(MessageSpans), typeof(List<Models.SpanLabel>), typeof(ChatMessageView), propertyChanged: OnMessageSpansChanged);
	public static BindableProperty AttachmentUrlProperty = BindableProperty.Create(nameof(AttachmentUrl), typeof(string), typeof(ChatMessageView));
	public static BindableProperty SenderIdProperty = BindableProperty.Create(nameof(SenderId), typeof(int), typeof(ChatMessageView));
	public static BindableProperty SenderNameProperty = BindableProperty.Create(nameof(SenderName), typeof(string), typeof(ChatMessageView));
	public static BindableProperty TimeSentProperty = BindableProperty.Create(nameof(TimeSent), typeof(string), typeof(ChatMessageView));
	public static BindableProperty IsMyMessageProperty = BindableProperty.Create(nameof(IsMyMessage), typeof(bool), typeof(ChatMessageView));
	public static BindableProperty ReactionsProperty = BindableProperty.Create(nameof(Reactions), typeof(ReactionsViewItem), typeof(ChatMessageView));
	public static BindableProperty SenderProperty = BindableProperty.Create(nameof(Sender), typeof(TriggerRosterPersona), typeof(ChatMessageView));

	/// <summary>
	/// The property name is a string literal rather than nameof, so it must stay identical to the
	/// Command CLR property below or bindings will not resolve.
	/// </summary>
	public static BindableProperty CommandProperty = BindableProperty.Create(
	   propertyName: "Command",
	   returnType: typeof(ICommand),
	   declaringType: typeof(ChatMessageView),
	   defaultValue: default(ICommand));

	/// <summary>
	/// The same literal-name rule applies here: the string must match the CommandParameter CLR
	/// property.
	/// </summary>
	public static BindableProperty CommandParameterProperty = BindableProperty.Create(
	   propertyName: "CommandParameter",
	   returnType: typeof(object),
	   declaringType: typeof(ChatMessageView),
	   defaultValue: default(object));

	public static BindableProperty AvatarPlaceholderLettersProperty = BindableProperty.Create(nameof(AvatarPlaceholderLetters), typeof(string), typeof(ChatMessageView));
	public static BindableProperty AvatarColorProperty = BindableProperty.Create(nameof(AvatarColor), typeof(Color), typeof(ChatMessageView));
	public static BindableProperty AvatarImageUrlProperty = BindableProperty.Create(nameof(AvatarImageUrl), typeof(string), typeof(ChatMessageView));
	public static BindableProperty AvatarProperty = BindableProperty.Create(nameof(Avatar), typeof(Avatar), typeof(ChatMessageView));

	public static BindableProperty LongPressCommandProperty =
	   BindableProperty.Create(nameof(LongPressCommand), typeof(ICommand), typeof(ChatMessageView));

	public static BindableProperty TapImageCommandProperty =
	   BindableProperty.Create(nameof(TapImageCommand), typeof(ICommand), typeof(ChatMessageView));

	public static BindableProperty TapMessageTextCommandProperty =
	   BindableProperty.Create(nameof(TapMessageTextCommand), typeof(ICommand), typeof(ChatMessageView));

	//
	// Bindable Properties
	//
	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	public List<Models.SpanLabel> MessageSpans
	{
		get => (List<Models.SpanLabel>)GetValue(MessageSpansProperty);
		set => SetValue(MessageSpansProperty, value);
	}

	/// <summary>
	/// Runs on every new MessageSpans value, including null. It first clears the existing spans and
	/// then picks between two outcomes: a link-aware formatted string, or the plain Text value.
	/// </summary>
	static void OnMessageSpansChanged(BindableObject bindable, object oldValue, object newValue)
	{
		// The pattern-based cast yields null rather than throwing if the bindable is some other
		// type, and the null check below then makes the handler do nothing.
		var chatMessageView = bindable as ChatMessageView;

		if(chatMessageView is not null)
		{
			var spans = newValue as List<Models.SpanLabel>;

			// This removes the previous value's spans before either branch applies new content.
			// The null-conditional operators let it pass silently when no formatted text has been
			// set yet.
			chatMessageView.chatLabel.FormattedText?.Spans?.Clear();

			if(spans is not null)
			{
				// A formatted string is built only if at least one span is a URL. For example,
				// three spans with one URL take the link branch, while a null list or a list of
				// only plain spans falls through to the Text assignment.
				var containsUrl = spans.Any(x => x.IsUrl);

				if(containsUrl)
				{
					// The builder receives whether the app is running on iOS, so the formatted
					// output can differ by platform.
					var isIOS = Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS;

					chatMessageView.chatLabel.FormattedText = LabelLinksUtil.BuildFormattedString(spans, isIOS);
					// Returning here skips the plain-Text assignment below, so the built formatted
					// string is left as the label's content.
					return;
				}
			}

			// This is reached for a null list or for spans with no URL, and it shows the message's
			// raw Text instead.
			chatMessageView.chatLabel.Text = chatMessageView.Text;
		}
	}

	public string AttachmentUrl
	{
		get => (string)GetValue(AttachmentUrlProperty);
		set => SetValue(AttachmentUrlProperty, value);
	}

	public int SenderId
	{
		get => (int)GetValue(SenderIdProperty);
		set => SetValue(SenderIdProperty, value);
	}

	public string SenderName
	{
		get => (string)GetValue(SenderNameProperty);
		set => SetValue(SenderNameProperty, value);
	}

	public string TimeSent
	{
		get => (string)GetValue(TimeSentProperty);
		set => SetValue(TimeSentProperty, value);
	}

	public bool IsMyMessage
	{
		get => (bool)GetValue(IsMyMessageProperty);
		set => SetValue(IsMyMessageProperty, value);
	}

	public ReactionsViewItem Reactions
	{
		get => (ReactionsViewItem)GetValue(ReactionsProperty);
		set => SetValue(ReactionsProperty, value);
	}

	public TriggerRosterPersona Sender
	{
		get => (TriggerRosterPersona)GetValue(SenderProperty);
		set => SetValue(SenderProperty, value);
	}

	public ICommand Command
	{
		get => (ICommand)GetValue(CommandProperty);
		set => SetValue(CommandProperty, value);
	}

	public object CommandParameter
	{
		get => GetValue(CommandParameterProperty);
		set => SetValue(CommandParameterProperty, value);
	}

	public string AvatarPlaceholderLetters
	{
		get => (string)GetValue(AvatarPlaceholderLettersProperty);
		set => SetValue(AvatarPlaceholderLettersProperty, value);
	}

	public Color AvatarColor
	{
		get => (Color)GetValue(AvatarColorProperty);
		set => SetValue(AvatarColorProperty, value);
	}

	public string AvatarImageUrl
	{
		get => (string)GetValue(AvatarImageUrlProperty);
		set => SetValue(AvatarImageUrlProperty, value);
	}

	public Avatar Avatar
	{
		get => (Avatar)GetValue(AvatarProperty);
		set => SetValue(AvatarProperty, value);
	}

	public ICommand LongPressCommand
	{
		get => (ICommand)GetValue(LongPressCommandProperty);
		set => SetValue(LongPressCommandProperty, value);
	}

	public ICommand TapImageCommand
	{
		get => (ICommand)GetValue(TapImageCommandProperty);
		set => SetValue(TapImageCommandProperty, value);
	}

	public ICommand TapMessageTextCommand
	{
		get => (ICommand)GetValue(TapMessageTextCommandProperty);
		set => SetValue(TapMessageTextCommandProperty, value);
	}


	public ChatMessageView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// After an image finishes loading, its real size is known. Invalidating the measure makes the
	/// layout recompute this view's height instead of keeping the size it had before the image
	/// arrived.
	/// </summary>
	private void ImageLoaded(object sender,EventArgs e)
	{
		this.InvalidateMeasure();
	}
}
