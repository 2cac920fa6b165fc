namespace LanvaNix.Services.Chat;

/// <summary>
/// Converts between the app's chat message and a backend's message.
/// </summary>
public interface IChatMessageFactory<T>
{
    T FromChatMessage(ChatMessage message);
    ChatMessage CreateChatMessage(T message);
}
