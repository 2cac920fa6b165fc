/*
 * Wraps a chat message for display in a list cell. SenderId and Content are read through from the
 * wrapped message, while the other display fields are filled in by whatever builds the item. Three
 * commands forward a long press, an image tap and a text tap to callback actions assigned by the
 * owner; an unset action makes its gesture do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Services.Chat;

namespace LanvaNix.Features.Chat.Models;

public partial class MessageViewItem : ViewItem<ChatMessage>
{
    public string SenderId => Value.SenderId;
    public string Content => Value.Content;
    public string Thumbnail { get; set; }
    public string SenderName { get; set; }
    public string TimeSent { get; set; }
    public string AvatarImageURL { get; set; }
    public string AvatarPlaceholderLetters { get; set; }
    public Color AvatarColor { get; set; }
    public Avatar Avatar { get; set; }
    public bool IsMyMessage { get; set; }
    /// <summary>
    /// False when Spans is null or holds no URL span; comparing with true turns the null from the
    /// null-conditional call into false.
    /// </summary>
    public bool HasUrl => Spans?.Any(x => x.IsUrl) == true;
    public ReactionsViewItem Reactions { get; set; }
    public List<SpanLabel> Spans { get; set; }

    public Action<MessageViewItem> ShowOptionsAction { get; set; }
    public Action<MessageViewItem> ShowAttachedImageAction { get; set; }
    public Action<MessageViewItem> OpenHyperlinkAction { get; set; }

    /// <summary>
    /// The attribute generates a bindable LongPressCommand that calls this method.
    /// </summary>
    [RelayCommand]
    protected virtual void LongPress() =>
        ShowOptionsAction?.Invoke(this);

    [RelayCommand]
    protected virtual void TapImage() =>
        ShowAttachedImageAction?.Invoke(this);
    
    [RelayCommand]
    protected virtual void TapMessageText() =>
        OpenHyperlinkAction?.Invoke(this);
}

/// <summary>
/// One run of message text; IsUrl marks the runs that HasUrl looks for.
/// </summary>
public class SpanLabel
{
    public string Value { get; set; }
    public bool IsUrl { get; set; }
}
