/*
 * Tallies a message's reactions by emoji, scanning the whole list on each property read; a null
 * list gives zero for every count.
 */
using System.Collections.Generic;
using System.Linq;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Chat;

namespace LanvaNix.Features.Chat.Models;

public class ReactionsViewItem : ViewItem<List<Reaction>>
{
    public int Hearts => Value?.Count(x => x.Emoji == Emoji.Heart) ?? 0;
    public int ThumbsUp => Value?.Count(x => x.Emoji == Emoji.ThumbsUp) ?? 0;
    public int ThumbsDown => Value?.Count(x => x.Emoji == Emoji.ThumbsDown) ?? 0;
    public int Exclamation => Value?.Count(x => x.Emoji == Emoji.Exclamation) ?? 0;
    public int Question => Value?.Count(x => x.Emoji == Emoji.Question) ?? 0;
}
