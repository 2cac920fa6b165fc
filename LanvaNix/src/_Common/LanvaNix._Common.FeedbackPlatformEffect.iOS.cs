/*
 * iOS platform effect that, once attached, makes the native view respond to taps by running the
 * schedule feedback effect on that same view.
 */
using UIKit;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;

using Microsoft.AspNetCore.Components.WebView;

using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;

namespace LanvaNix._Common;

public class FeedbackPlatformEffect : PlatformEffect
{
    protected UITapGestureRecognizer tapGestureRecognizer;

    protected override void OnAttached()
    {
        if (Control == null)
            return;

        // The recognizer calls Tapped on each tap. Interaction is enabled next because views such
        // as labels ignore touches by default, and without it the recognizer would never fire.
        this.tapGestureRecognizer = new UITapGestureRecognizer(this.Tapped);

        ((UIView)this.Control).UserInteractionEnabled = true;
        ((UIView)this.Control).AddGestureRecognizer(this.tapGestureRecognizer);
    }

    protected override void OnDetached()
    {
        ((UIView)this.Control).RemoveGestureRecognizer(this.tapGestureRecognizer);
    }

    protected virtual void Tapped()
    {
        ScheduleUtil.AddFeedbackEffect((UIView)Control);
    }
}
