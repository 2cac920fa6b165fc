/*
 * Supplies the chat page's load-more cell template and builds navigation parameters that carry an
 * optional channel to the page.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Extensions;
using DevExpress.Maui.CollectionView;
using LanvaNix._Common;
using LanvaNix._Common.Cells;

namespace LanvaNix.Features.Chat;

public partial class ChatPage : MauiContentPage<ChatPageViewModel>, IChatViewManager
{
    #region MauiContentPage Implementation
	private DataTemplate LoadDataTemplate()
    {
        // The factory runs each time the template is applied, so each use gets a new LoadMoreCell.
        return new DataTemplate(() => new LoadMoreCell());
    }
    #endregion
}

public static class ChatQueryProperty
{
    /// <summary>
    /// With no channel, no dictionary is created and null is returned.
    /// </summary>
    public static Dictionary<string, object> Create(ChannelViewItem? channel = null) {
    	Dictionary<string, object>? dict = null;
    	if (channel != null) {
    		// The key is the literal string "ChannelViewItem", which receivers must look up by
    		// that same name.
    		dict = new Dictionary<string, object>() { { nameof(ChannelViewItem), channel } };
    	}
    	return dict;
    }
}
