/*
 * Messenger payload that carries an updated MediaViewItem to recipients such as
 * ViewMediaPageViewModel.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class MediaUpdatedMessage(MediaViewItem value) : ValueChangedMessage<MediaViewItem>(value);
