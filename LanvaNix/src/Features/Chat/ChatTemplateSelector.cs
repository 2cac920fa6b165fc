/*
 * Chooses a display template per chat list entry: message items get ChatTemplate, load-more items
 * get LoadMoreTemplate, and anything else throws.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features.Chat.Models;

namespace LanvaNix.Features.Chat;

public class ChatTemplateSelector : DataTemplateSelector
{
    public DataTemplate ChatTemplate
    {
        get; set;
    }

    public DataTemplate LoadMoreTemplate
    {
        get; set;
    }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if (item is MessageViewItem)
        {
            return this.ChatTemplate;
        }

        if (item is LoadMoreViewItem)
        {
            return this.LoadMoreTemplate;
        }

        // A null item fails earlier, at GetType, with a NullReferenceException.
        throw new InvalidDataException($"Template not found for: {item.GetType()}");
    }
}
