/*
 * Three gesture recognizers act on the same Content. They share its Scale and Translation plus the
 * xOffset and yOffset fields. Pinch sets the anchor and grows the scale, pan moves the picture
 * from the offsets saved at the end of the last gesture, and Reset clears both. Every handler
 * returns early while Content is null.
 */
namespace LanvaNix._Common.Components;

/// <summary>
/// Holds a picture that a pinch zooms (1x to 4x, about the pinch point) and a pan moves while zoomed;
/// a double tap resets it.
/// </summary>
public class PinchAndZoomView : ContentView
{
    private const double MaxScale = 4;
    private double startScale = 1, xOffset, yOffset;

    public PinchAndZoomView()
    {
        var pinch = new PinchGestureRecognizer();
        pinch.PinchUpdated += OnPinchUpdated;
        var pan = new PanGestureRecognizer();
        pan.PanUpdated += OnPanUpdated;
        var doubleTap = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
        doubleTap.Tapped += (_, _) => Reset();
        GestureRecognizers.Add(pinch);
        GestureRecognizers.Add(pan);
        GestureRecognizers.Add(doubleTap);
    }

    private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
    {
        if (Content is null) return;
        switch (e.Status)
        {
            case GestureStatus.Started:
                startScale = Content.Scale;
                Content.AnchorX = e.ScaleOrigin.X;
                Content.AnchorY = e.ScaleOrigin.Y;
                break;
            case GestureStatus.Running:
                // Each update's e.Scale is multiplied onto the current scale, so the zoom builds
                // up over the gesture: 2 × 1.5 gives 3, and a further 1.5 gives 4.5, which is
                // clamped to 4.
                Content.Scale = Math.Clamp(Content.Scale * e.Scale, 1, MaxScale);
                break;
            case GestureStatus.Completed:
                // Saving the translation here lets the next pan start from where the picture now
                // sits.
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;
                break;
        }
    }

    private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
    {
        // At scale 1 the picture fills the view, so a pan is ignored.
        if (Content is null || Content.Scale <= 1) return;
        switch (e.StatusType)
        {
            case GestureStatus.Running:
                // The picture moves no further than its zoomed edges.
                var maxX = Width * (Content.Scale - 1) / 2;
                var maxY = Height * (Content.Scale - 1) / 2;
                // TotalX counts from the start of this pan, so it is added to the offset saved
                // when the last gesture completed.
                Content.TranslationX = Math.Clamp(xOffset + e.TotalX, -maxX, maxX);
                Content.TranslationY = Math.Clamp(yOffset + e.TotalY, -maxY, maxY);
                break;
            case GestureStatus.Completed:
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;
                break;
        }
    }

    private void Reset()
    {
        if (Content is null) return;
        Content.Scale = 1;
        // Zeroing the offsets too makes the next pan start from the centre.
        Content.TranslationX = Content.TranslationY = xOffset = yOffset = 0;
    }
}
