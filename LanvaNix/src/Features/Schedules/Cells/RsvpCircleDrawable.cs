/*
 * Draws a ring of four coloured arcs showing how the Yes, No, Maybe and NoResponse counts split
 * Total. Draw turns each count into a percentage, scales it to a sweep, and stacks the sweeps end
 * to end from AngleStart. Each arc then runs from AngleStart to its own cumulative end.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Graphics;
using LanvaNix.ExtensionMethods;
#nullable disable
namespace LanvaNix.Features.Schedules.Cells;

[SuppressMessage("Style", "IDE1006")]
class RsvpCircleDrawable : IDrawable
{
    /// <summary>
    /// The four shares together sweep at most 330 degrees.
    /// </summary>
    protected int AngleTotal = 330;
    protected int AngleStart = 90;
    
    public int Total { get; set; } = 1;
    public int Yes { get; set; }
    public int No { get; set; }
    public int Maybe { get; set; }
    public int NoResponse { get; set; } 

    public virtual void Draw(ICanvas canvas, RectF dirtyRect)
    {
        canvas.StrokeSize = 20;
        canvas.StrokeLineCap = LineCap.Round;    
        // status calculations
        int status = Yes.GetPercentage(Total);
        // Example: Yes at 50 percent gives 330 * 50 / 100 = 165, so green ends at 90 + 165 = 255;
        // integer division truncates, so 25 percent gives 82, not 82.5.
        int threeBoundary = AngleTotal * status / 100;
        threeBoundary = threeBoundary + AngleStart;
        
        status = No.GetPercentage(Total);
        int twoBoundary = AngleTotal * status / 100;
        twoBoundary = twoBoundary + threeBoundary;
        
        status = Maybe.GetPercentage(Total);
        int oneBoundary = AngleTotal * status / 100;
        oneBoundary = oneBoundary + twoBoundary;
        
        status = NoResponse.GetPercentage(Total);
        int zeroBoundary = AngleTotal * status / 100;
        zeroBoundary = zeroBoundary + oneBoundary;
        
        // A sum such as 419 becomes 59; only one 360 is removed, and exactly 360 is kept.
        threeBoundary = this.NormalizeAngle(threeBoundary);
        twoBoundary = this.NormalizeAngle(twoBoundary);
        oneBoundary = this.NormalizeAngle(oneBoundary);
        zeroBoundary = this.NormalizeAngle(zeroBoundary);
        
        // The longest arc is drawn first, and each shorter one paints over its start, so every
        // colour stays visible only beyond the previous boundary.
        canvas.StrokeColor = Colors.Gray;
        canvas.DrawArc(16, 16, 140, 140, AngleStart, (float)zeroBoundary, false, false);

        canvas.StrokeColor = Colors.Yellow;
        canvas.DrawArc(16, 16, 140, 140, AngleStart, (float)oneBoundary, false, false);
        
        canvas.StrokeColor = Colors.Red;
        canvas.DrawArc(16, 16, 140, 140, AngleStart, (float)twoBoundary, false, false);
        
        canvas.StrokeColor = Colors.Green;
        canvas.DrawArc(16, 16, 140, 140, AngleStart, (float)threeBoundary, false, false);

    }
    protected int NormalizeAngle(int angle)
    {
        if (angle > 360)
        {
            return angle - 360;
        }
        else
        {
            return angle;
        }
    }
}
