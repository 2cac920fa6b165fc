using System.Threading.Tasks;

namespace LanvaNix.Services.Chat;

/// <summary>
/// Keeps the unsent message of each channel.
/// </summary>
public interface IChatDraftService
{
    Task<string> GetMessageDraftAsync(string channelId);
    void SaveMessageDraft(string channelId, string messageDraft);
    void DeleteMessageDraft(string channelId);
}
