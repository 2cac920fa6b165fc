/*
 * Recomputes the tap regions of a Label's formatted-text spans from the native UILabel's own text
 * layout each time the handler arranges the view. PlatformArrange runs the base layout first. The
 * static RecalculateSpanPositions then lays out the label's attributed text in a fresh TextKit
 * stack sized to the label frame. For each span it measures the character where the span starts
 * and the one right after it, builds a list of line heights between them, and stores the result as
 * the span's Region, with FindDefaultLineHeight and GetCharacterBounds supplying the measurements.
 */
using Foundation;
using Microsoft.Maui.Handlers;
using UIKit;

namespace LanvaNix.Platforms.Handlers;

public class LabelHandlerFix : LabelHandler
{
    public override void PlatformArrange(Microsoft.Maui.Graphics.Rect rect)
    {
        base.PlatformArrange(rect);

        // Runs after the base arrange so the frame and attributed text measured below are the ones
        // just laid out.
        RecalculateSpanPositions(this);
    }

    private static void RecalculateSpanPositions(LabelHandler labelHandler)
    {
        // Returns when there is no native view or the virtual view is not a Controls Label.
        if (labelHandler.PlatformView is not { } control ||
            labelHandler.VirtualView is not Microsoft.Maui.Controls.Label element)
        {
            return;
        }

        RecalculateSpanPositions((UILabel)control, element);
    }

    public static void RecalculateSpanPositions(UILabel control, Microsoft.Maui.Controls.Label element)
    {
        if (element is null)
            return;

        // Regions are computed only for formatted plain text; HTML labels keep whatever regions
        // their spans already have.
        if (element.TextType == Microsoft.Maui.TextType.Html)
            return;

        if (element?.FormattedText?.Spans is null || element.FormattedText.Spans.Count == 0)
            return;

        // initialize sizes
        var totalSize = control.Frame;

        // With no width or height the container below could not lay out any glyphs, so the regions
        // are left as they are.
        if (totalSize.Width <= 0d || totalSize.Height <= 0d)
            return;

        // get the text that is attributed
        var attributedTextValue = control.AttributedText;

        if (attributedTextValue is null)
            return;

        NSTextStorage textStorage = new NSTextStorage();
        textStorage.SetString(attributedTextValue);

        NSLayoutManager layoutManager = new NSLayoutManager();
        textStorage.AddLayoutManager(layoutManager);

        // The container takes the label's frame size so lines wrap at the same width, and zero
        // fragment padding puts the first glyph at x 0.
        var textContainer = new NSTextContainer(totalSize.Size) { LineFragmentPadding = 0 };

        layoutManager.AddTextContainer(textContainer);

        // Running character index into the attributed string, which treats the span texts as laid
        // out back to back in list order, e.g. spans "Hi" and "there" start at 0 and 2.
        var offset = 0;

        for (var i = 0; i < element.FormattedText.Spans.Count; i++)
        {
            var span = element.FormattedText.Spans[i];
            var start = offset;
            var length = span.Text?.Length ?? 0;

            if (length == 0)
                continue;

            var startRect = GetCharacterBounds(new NSRange(start, 1), layoutManager, textContainer);
            // The end rect is the character right after the span, at start + length.
            var endRect = GetCharacterBounds(new NSRange(start + length, 1), layoutManager, textContainer);

            var defaultLineHeight = FindDefaultLineHeight(control, start, length);
            var top = startRect.Top;
            var lineHeights = new List<double>();

            // Walks down from the span's first line until the summed heights reach the end rect's
            // bottom, e.g. start rect 0–20, end rect 40–60 and default 20 give 20 (start line), 20
            // (default), 20 (end line), then stop at 60.
            while ((endRect.Bottom - top) > 0.001)
            {
                double lineHeight;

                if (top == startRect.Top)
                {
                    lineHeight = startRect.Bottom - startRect.Top;
                }
                else if (top == endRect.Top)
                {
                    lineHeight = endRect.Bottom - endRect.Top;
                }
                else
                {
                    lineHeight = defaultLineHeight;
                }

                lineHeights.Add(lineHeight);
                top += (float)lineHeight;
            }

            ((Microsoft.Maui.Controls.Internals.ISpatialElement)span).Region = Microsoft.Maui.Controls.Region.FromLines(
                    lineHeights.ToArray(),
                    (double)totalSize.Width,
                    startRect.X,
                    endRect.X,
                    startRect.Top)
                .Inflate(10d);

            // The Region set just above comes from Region.FromLines with the line heights, the
            // frame width, the start and end x and the start top, grown by Inflate(10) to enlarge
            // the touch area.
            offset += length;
        }
    }

    // Measures character bounding-box and return in the coordinate of the containing text-container.
    private static CoreGraphics.CGRect GetCharacterBounds(NSRange characterRange, NSLayoutManager layoutManager, NSTextContainer textContainer)
    {
        // The character range is converted to a glyph range first because the bounding rect is
        // asked for glyphs.
        layoutManager.GetCharacterRange(characterRange, out var glyphRange);
        var rect = layoutManager.GetBoundingRect(glyphRange, textContainer);

        return rect;
    }

    // Measures a line height of same point size plain text.
    private static double FindDefaultLineHeight(UILabel control, int start, int length)
    {
        if (length == 0)
            return 0;

        var textStorage = new NSTextStorage();

        if (control.AttributedText != null)
        {
            textStorage.SetString(control.AttributedText.Substring(start, length));
        }

        var layoutManager = new NSLayoutManager();
        textStorage.AddLayoutManager(layoutManager);

        // An effectively unbounded container keeps the substring from wrapping, so the first
        // character's rect spans a single line.
        var textContainer = new NSTextContainer(new CoreGraphics.CGSize(float.MaxValue, float.MaxValue))
        {
            LineFragmentPadding = 0
        };

        layoutManager.AddTextContainer(textContainer);

        var textBounds = GetCharacterBounds(new NSRange(0, 1), layoutManager, textContainer);

        return textBounds.Bottom - textBounds.Top;
    }

    /// <summary>
    /// The constructors only pass the optional mappers on to LabelHandler.
    /// </summary>
    public LabelHandlerFix() : base()
    {
    }

    public LabelHandlerFix(Microsoft.Maui.PropertyMapper mapper) : base(mapper)
    {
    }

    public LabelHandlerFix(Microsoft.Maui.PropertyMapper mapper, Microsoft.Maui.CommandMapper commandMapper) : base(mapper, commandMapper)
    {
    }
}
