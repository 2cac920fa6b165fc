// Stand-in for Mopups.Animations.MoveAnimation (Mopups): slides the popup's content in from one side and out
// to another. With no screen here, the content is put at its end place at once.
using Mopups.Enums;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Animations;

public class MoveAnimation : IPopupAnimation
{
    public MoveAnimation() : this(MoveAnimationOptions.Bottom, MoveAnimationOptions.Bottom) { }

    public MoveAnimation(MoveAnimationOptions positionIn, MoveAnimationOptions positionOut)
    {
        PositionIn = positionIn;
        PositionOut = positionOut;
    }

    public MoveAnimationOptions PositionIn { get; set; }
    public MoveAnimationOptions PositionOut { get; set; }

    public void Preparing(View content, PopupPage page)
    {
        if (content is not null)
            (content.TranslationX, content.TranslationY) = Offset(PositionIn, page);
    }

    public void Disposing(View content, PopupPage page)
    {
        if (content is not null)
            (content.TranslationX, content.TranslationY) = (0, 0);
    }

    public Task Appearing(View content, PopupPage page)
    {
        if (content is not null)
            (content.TranslationX, content.TranslationY) = (0, 0);
        return Task.CompletedTask;
    }

    public Task Disappearing(View content, PopupPage page)
    {
        if (content is not null)
            (content.TranslationX, content.TranslationY) = Offset(PositionOut, page);
        return Task.CompletedTask;
    }

    /// <summary>Where the content sits off screen on the given side: one page width or height away.</summary>
    static (double X, double Y) Offset(MoveAnimationOptions side, PopupPage page) => side switch
    {
        MoveAnimationOptions.Left => (-Math.Max(page.Width, 0), 0),
        MoveAnimationOptions.Right => (Math.Max(page.Width, 0), 0),
        MoveAnimationOptions.Top => (0, -Math.Max(page.Height, 0)),
        MoveAnimationOptions.Bottom => (0, Math.Max(page.Height, 0)),
        _ => (0, 0)
    };
}
