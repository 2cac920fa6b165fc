/*
 * Carries the deleted media item; gallery view models receive it and reload.
 */
using LanvaNix._Common.Cells.Models;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace LanvaNix.Features;

public class MediaDeletedMessage : ValueChangedMessage<MediaViewItem>
{
    public MediaDeletedMessage(MediaViewItem value) : base(value)
    {
    }
}
