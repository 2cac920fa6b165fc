namespace LanvaNix.Services.Chat;

/// <summary>
/// Makes the app's chat channel from a backend's channel.
/// </summary>
public interface IChatChannelFactory<T>
{
    ChatChannel CreateChatChannel(T channel);
}
