/*
 * Lists five emoji kinds: heart, thumbs up, thumbs down, exclamation and question.
 */
namespace LanvaNix.Services.Chat;

public enum Emoji
{
    Heart,
    ThumbsUp,
    ThumbsDown,
    Exclamation,
    Question
}
