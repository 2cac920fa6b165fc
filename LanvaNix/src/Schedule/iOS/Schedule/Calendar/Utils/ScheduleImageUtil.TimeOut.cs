/*
 * Paints a fixed vector illustration, laid out on a 130 by 130 design grid, into whatever UIKit
 * graphics context is current, fitted to a frame the caller supplies. DrawTime_out saves the
 * context and maps the design grid onto the rect returned by ResizingBehaviorApply with a
 * translate and a scale. It then fills a series of Bézier paths back to front inside two nested,
 * clipped transparency layers. Every shape is a solid fill, and outlines are made by filling
 * even-odd paths whose inner subpath leaves a hole. Each SaveState and BeginTransparencyLayer is
 * matched at the end, so the caller gets its context back unchanged.
 */
using Foundation;
using CoreGraphics;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {

        /// <summary>
        /// Draws the illustration so that the 130 by 130 design box lands on the rect that
        /// ResizingBehaviorApply derives from targetFrame and resizing. It returns nothing and
        /// keeps no state between calls. All colors and paths are rebuilt on every call, so each
        /// redraw costs the same.
        /// </summary>
        public static void DrawTime_out(CGRect targetFrame, ResizingBehavior resizing)
        {
            // UIGraphics.GetCurrentContext returns null when no UIKit context is current, and the
            // SaveState call below would then throw a NullReferenceException. Callers must
            // therefore run this inside a drawing pass, such as a view's Draw override, or inside
            // an image context.
            CGContext context = UIGraphics.GetCurrentContext();
            // Outermost save, paired with the final RestoreState, so the translate and scale
            // applied next do not leak into the caller's later drawing.
            context.SaveState();

            // The design box is the constant (0, 0, 130, 130), and the returned rect is where that
            // box lands in the caller's coordinates. Every literal coordinate below is in design
            // units and relies on this 130 matching the 130 in the scale step and in the clip
            // rects.
            var resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 130, 130), targetFrame);
            // Moving the origin first makes design point (0, 0) map to the top-left corner of
            // resizedFrame. Because the scale is concatenated after this translate, the offset
            // itself is not scaled.
            context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // Sets a separate scale on each axis, from design units to output points. For example,
            // if resizedFrame is (10, 20, 65, 65), both factors are 65 / 130 = 0.5, so design
            // point (130, 130) lands at (10 + 65, 20 + 65) = (75, 85). Unequal width and height
            // give different x and y factors and stretch the drawing. A zero-sized frame gives a
            // zero scale, and nothing is visible.
            context.ScaleCTM(resizedFrame.Width / 130, resizedFrame.Height / 130);
            // FromRGBA takes components from 0 to 1, and each color here has alpha 1. Every fill
            // is therefore opaque, and a later shape fully hides an earlier one wherever they
            // overlap.
            var whiteColor = UIColor.FromRGBA(1.000f, 1.000f, 1.000f, 1.00f);
            // fillColor, a light blue, is used only for the background disc.
            var fillColor = UIColor.FromRGBA(0.780f, 0.906f, 0.953f, 1.000f);
            // gradientStart is used only as a solid fill through SetFill. This method builds no
            // gradient from it or from gradientEnd.
            var gradientStart = UIColor.FromRGBA(0.878f, 0.945f, 0.980f, 1.000f);
            // gradientEnd, a dark blue (red 0, green 0.278, blue 0.486), fills every even-odd
            // outline path, so all outlines share this one color.
            var gradientEnd = UIColor.FromRGBA(0.000f, 0.278f, 0.486f, 1.000f);
            // colorBlue holds a light warm tone (red 0.976, green 0.773, blue 0.659), not a blue.
            // It fills the two quadrilateral bands.
            var colorBlue = UIColor.FromRGBA(0.976f, 0.773f, 0.659f, 1.000f);
            // colorOrange is a slightly deeper warm tone and fills the shading shapes laid over
            // those bands.
            var colorOrange = UIColor.FromRGBA(0.969f, 0.663f, 0.490f, 1.000f);

            // Second save, matched by the RestoreState after the outer EndTransparencyLayer, so
            // the clip added below is dropped when this group ends.
            context.SaveState();
            // Starts a transparency layer with no auxiliary info. Everything drawn until the
            // matching EndTransparencyLayer is rendered separately and then composited onto the
            // context as one group, using the alpha and blend settings in effect at this point.
            context.BeginTransparencyLayer(null);
            // The clip is set in scaled space, so it equals resizedFrame on screen. No shape can
            // paint outside it, even where its coordinates go past 0 or 130.
            UIBezierPath.FromRect(new CGRect(0, 0, 130, 130)).AddClip();

            // This inner save and layer repeat the outer pair. They must be closed inner first,
            // which the end of the method does.
            context.SaveState();
            context.BeginTransparencyLayer(null);
            // Intersecting the clip with the same rect again leaves the clip area unchanged.
            UIBezierPath.FromRect(new CGRect(0, 0, 130, 130)).AddClip();
            // Background disc: a 104 by 104 oval at (13.85, 12.95), centred near (65.85, 64.95)
            // and reaching x 117.85 and y 116.95, so it lies wholly inside the 130 clip. It is
            // filled first so that every later shape paints over it.
            var goShape = UIBezierPath.FromOval(new CGRect(13.85f, 12.95f, 104, 104));
            fillColor.SetFill();
            goShape.Fill();
            // Each block below builds a path, sets its color with SetFill and fills it at once.
            // The order of the blocks is the stacking order, so moving a block changes which
            // shapes cover which.
            var chiquita = new UIBezierPath();
            // This closed white shape spans roughly x 54 to 79 and y 44 to 110. It is the base
            // that the lighter and darker paths next to it paint over.
            chiquita.MoveTo(new CGPoint(64.07f, 48.43f));
            chiquita.AddLineTo(new CGPoint(74.47f, 66.63f));
            chiquita.AddCurveToPoint(new CGPoint(76.42f, 88.73f), new CGPoint(78.86f, 72.54f), new CGPoint(78.84f, 77.72f));
            // AddCurveToPoint takes the end point first, then the two control points. Here the
            // second control equals the end point, so the curve arrives at (73.17, 110.18) heading
            // from the first control point.
            chiquita.AddCurveToPoint(new CGPoint(73.17f, 110.18f), new CGPoint(74.64f, 97.67f), new CGPoint(73.17f, 110.18f));
            chiquita.AddCurveToPoint(new CGPoint(56.27f, 110.18f), new CGPoint(73.17f, 110.18f), new CGPoint(58.22f, 110));
            chiquita.AddCurveToPoint(new CGPoint(54.97f, 91.33f), new CGPoint(54.32f, 110.37f), new CGPoint(54.36f, 92.15f));
            chiquita.AddCurveToPoint(new CGPoint(56.27f, 67.93f), new CGPoint(56.05f, 78.82f), new CGPoint(55.08f, 69.13f));
            chiquita.AddCurveToPoint(new CGPoint(64.02f, 65.23f), new CGPoint(57.46f, 66.75f), new CGPoint(62.01f, 61.63f));
            chiquita.AddLineTo(new CGPoint(54.97f, 48.43f));
            chiquita.AddCurveToPoint(new CGPoint(64.07f, 48.43f), new CGPoint(56.6f, 44.75f), new CGPoint(58.36f, 44.3f));
            // ClosePath adds the straight edge back to (64.07, 48.43). With the default nonzero
            // rule, the whole interior is filled.
            chiquita.ClosePath();
            // SetFill changes the context's fill color until the next SetFill. Each block sets its
            // own color first, so no shape depends on the color a previous block left behind.
            whiteColor.SetFill();
            chiquita.Fill();
            // Lighter inner shape, spanning about x 61 to 78 and y 50.7 to 108.55, painted over
            // part of the white base. Wherever it does not reach, the white stays visible.
            var piernaizquierda = new UIBezierPath();
            piernaizquierda.MoveTo(new CGPoint(70.85f, 78.65f));
            piernaizquierda.AddCurveToPoint(new CGPoint(61.1f, 50.7f), new CGPoint(71.43f, 68.35f), new CGPoint(68.5f, 62.12f));
            // Straight edges (AddLineTo) and cubic curves (AddCurveToPoint) alternate here. Moving
            // one point changes only the two segments that meet at it.
            piernaizquierda.AddLineTo(new CGPoint(64.35f, 50.7f));
            piernaizquierda.AddLineTo(new CGPoint(71.5f, 63.7f));
            piernaizquierda.AddCurveToPoint(new CGPoint(76.05f, 86.45f), new CGPoint(76.39f, 70.21f), new CGPoint(77.78f, 74.89f));
            piernaizquierda.AddLineTo(new CGPoint(72.15f, 108.55f));
            piernaizquierda.AddLineTo(new CGPoint(62.4f, 108.55f));
            piernaizquierda.AddCurveToPoint(new CGPoint(70.85f, 78.65f), new CGPoint(62.4f, 108.55f), new CGPoint(70.27f, 88.95f));
            piernaizquierda.ClosePath();
            gradientStart.SetFill();
            piernaizquierda.Fill();
            // Outline for the same area, built from three subpaths and filled with the even-odd
            // rule set below. The first subpath traces the inner edge (about x 55.9 to 76.9) and
            // the second traces the outer edge (about x 53.3 to 79.3). Only the band between them,
            // about 2.6 units wide, is painted. For example, the inner edge bottoms out near y
            // 108.87 and the outer near y 111.48.
            var piernaderecha = new UIBezierPath();
            piernaderecha.MoveTo(new CGPoint(56.43f, 48.39f));
            piernaderecha.AddLineTo(new CGPoint(65.16f, 64.61f));
            piernaderecha.AddCurveToPoint(new CGPoint(65.22f, 64.73f), new CGPoint(65.18f, 64.65f), new CGPoint(65.2f, 64.69f));
            piernaderecha.AddCurveToPoint(new CGPoint(65.37f, 65.33f), new CGPoint(65.32f, 64.92f), new CGPoint(65.37f, 65.12f));
            piernaderecha.AddLineTo(new CGPoint(65.37f, 84.83f));
            piernaderecha.AddCurveToPoint(new CGPoint(64.07f, 86.13f), new CGPoint(65.37f, 85.55f), new CGPoint(64.79f, 86.13f));
            piernaderecha.AddCurveToPoint(new CGPoint(62.77f, 84.83f), new CGPoint(63.35f, 86.13f), new CGPoint(62.77f, 85.55f));
            piernaderecha.AddLineTo(new CGPoint(62.77f, 65.69f));
            piernaderecha.AddCurveToPoint(new CGPoint(61.86f, 65.07f), new CGPoint(62.49f, 65.26f), new CGPoint(62.17f, 65.11f));
            piernaderecha.AddCurveToPoint(new CGPoint(60.21f, 65.48f), new CGPoint(61.44f, 65), new CGPoint(60.86f, 65.11f));
            piernaderecha.AddCurveToPoint(new CGPoint(57.85f, 68.9f), new CGPoint(58.84f, 66.25f), new CGPoint(57.85f, 67.72f));
            piernaderecha.AddCurveToPoint(new CGPoint(57.88f, 70.83f), new CGPoint(57.85f, 69.45f), new CGPoint(57.87f, 70.09f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.25f, 91.57f), new CGPoint(57.98f, 74.75f), new CGPoint(58.15f, 81.31f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.15f, 91.88f), new CGPoint(56.23f, 91.68f), new CGPoint(56.2f, 91.78f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.14f, 91.92f), new CGPoint(56.15f, 91.89f), new CGPoint(56.14f, 91.91f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.07f, 92.51f), new CGPoint(56.12f, 92.05f), new CGPoint(56.09f, 92.24f));
            piernaderecha.AddCurveToPoint(new CGPoint(55.94f, 94.69f), new CGPoint(56.01f, 93.05f), new CGPoint(55.97f, 93.8f));
            piernaderecha.AddCurveToPoint(new CGPoint(55.96f, 101.09f), new CGPoint(55.88f, 96.48f), new CGPoint(55.88f, 98.8f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.44f, 107.23f), new CGPoint(56.04f, 103.39f), new CGPoint(56.2f, 105.61f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.79f, 108.85f), new CGPoint(56.56f, 107.95f), new CGPoint(56.68f, 108.49f));
            piernaderecha.AddCurveToPoint(new CGPoint(65.46f, 108.82f), new CGPoint(58.44f, 108.79f), new CGPoint(62.09f, 108.8f));
            piernaderecha.AddCurveToPoint(new CGPoint(70.82f, 108.86f), new CGPoint(67.45f, 108.83f), new CGPoint(69.38f, 108.84f));
            piernaderecha.AddCurveToPoint(new CGPoint(72.02f, 108.87f), new CGPoint(71.27f, 108.86f), new CGPoint(71.68f, 108.87f));
            piernaderecha.AddCurveToPoint(new CGPoint(72.14f, 107.93f), new CGPoint(72.05f, 108.6f), new CGPoint(72.09f, 108.28f));
            piernaderecha.AddCurveToPoint(new CGPoint(72.84f, 102.63f), new CGPoint(72.3f, 106.61f), new CGPoint(72.55f, 104.76f));
            piernaderecha.AddCurveToPoint(new CGPoint(75.15f, 88.48f), new CGPoint(73.43f, 98.38f), new CGPoint(74.25f, 92.99f));
            piernaderecha.AddLineTo(new CGPoint(75.15f, 88.45f));
            piernaderecha.AddCurveToPoint(new CGPoint(76.7f, 75.86f), new CGPoint(76.36f, 82.96f), new CGPoint(76.93f, 79.07f));
            piernaderecha.AddCurveToPoint(new CGPoint(73.43f, 67.41f), new CGPoint(76.48f, 72.72f), new CGPoint(75.49f, 70.19f));
            piernaderecha.AddCurveToPoint(new CGPoint(73.34f, 67.28f), new CGPoint(73.4f, 67.37f), new CGPoint(73.37f, 67.32f));
            piernaderecha.AddLineTo(new CGPoint(63.08f, 49.32f));
            piernaderecha.AddCurveToPoint(new CGPoint(59.9f, 47.34f), new CGPoint(61.79f, 48.4f), new CGPoint(60.75f, 47.75f));
            piernaderecha.AddCurveToPoint(new CGPoint(58.05f, 46.8f), new CGPoint(59, 46.9f), new CGPoint(58.42f, 46.79f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.43f, 48.39f), new CGPoint(57.58f, 46.82f), new CGPoint(57.09f, 47.07f));
            piernaderecha.ClosePath();
            // Starting with MoveTo keeps this second subpath separate from the first. Under
            // even-odd, points inside both subpaths are counted twice and left unpainted, which
            // opens the hole.
            piernaderecha.MoveTo(new CGPoint(73.17f, 110.18f));
            // End point and both control points coincide, so this segment is in effect a straight
            // line down to (73.16, 111.48).
            piernaderecha.AddCurveToPoint(new CGPoint(73.16f, 111.48f), new CGPoint(73.16f, 111.48f), new CGPoint(73.16f, 111.48f));
            piernaderecha.AddLineTo(new CGPoint(72.51f, 111.48f));
            piernaderecha.AddCurveToPoint(new CGPoint(70.79f, 111.46f), new CGPoint(72.1f, 111.47f), new CGPoint(71.51f, 111.47f));
            piernaderecha.AddCurveToPoint(new CGPoint(65.44f, 111.42f), new CGPoint(69.36f, 111.44f), new CGPoint(67.43f, 111.43f));
            piernaderecha.AddCurveToPoint(new CGPoint(56.39f, 111.48f), new CGPoint(61.41f, 111.39f), new CGPoint(57.28f, 111.4f));
            piernaderecha.AddCurveToPoint(new CGPoint(54.94f, 110.86f), new CGPoint(55.69f, 111.54f), new CGPoint(55.2f, 111.16f));
            piernaderecha.AddCurveToPoint(new CGPoint(54.42f, 109.92f), new CGPoint(54.69f, 110.57f), new CGPoint(54.53f, 110.22f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.88f, 107.63f), new CGPoint(54.18f, 109.31f), new CGPoint(54.01f, 108.5f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.36f, 101.18f), new CGPoint(53.6f, 105.86f), new CGPoint(53.44f, 103.51f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.34f, 94.61f), new CGPoint(53.28f, 98.83f), new CGPoint(53.28f, 96.46f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.48f, 92.26f), new CGPoint(53.37f, 93.68f), new CGPoint(53.42f, 92.88f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.59f, 91.44f), new CGPoint(53.51f, 91.96f), new CGPoint(53.54f, 91.68f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.67f, 91.08f), new CGPoint(53.61f, 91.33f), new CGPoint(53.64f, 91.2f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.72f, 90.93f), new CGPoint(53.68f, 91.05f), new CGPoint(53.7f, 90.99f));
            piernaderecha.AddCurveToPoint(new CGPoint(55.29f, 70.9f), new CGPoint(55.54f, 81.05f), new CGPoint(55.38f, 74.79f));
            piernaderecha.AddCurveToPoint(new CGPoint(55.25f, 68.9f), new CGPoint(55.27f, 70.15f), new CGPoint(55.25f, 69.48f));
            piernaderecha.AddCurveToPoint(new CGPoint(58.93f, 63.21f), new CGPoint(55.25f, 66.5f), new CGPoint(57.03f, 64.29f));
            piernaderecha.AddCurveToPoint(new CGPoint(61.06f, 62.48f), new CGPoint(59.58f, 62.85f), new CGPoint(60.3f, 62.58f));
            piernaderecha.AddLineTo(new CGPoint(53.83f, 49.05f));
            piernaderecha.AddCurveToPoint(new CGPoint(53.78f, 47.91f), new CGPoint(53.64f, 48.7f), new CGPoint(53.62f, 48.27f));
            piernaderecha.AddCurveToPoint(new CGPoint(57.94f, 44.2f), new CGPoint(54.61f, 46.04f), new CGPoint(55.75f, 44.29f));
            piernaderecha.AddCurveToPoint(new CGPoint(61.04f, 45), new CGPoint(58.92f, 44.16f), new CGPoint(59.96f, 44.48f));
            piernaderecha.AddCurveToPoint(new CGPoint(64.83f, 47.38f), new CGPoint(62.13f, 45.53f), new CGPoint(63.38f, 46.33f));
            piernaderecha.AddCurveToPoint(new CGPoint(65.2f, 47.79f), new CGPoint(64.98f, 47.49f), new CGPoint(65.11f, 47.63f));
            piernaderecha.AddLineTo(new CGPoint(75.56f, 65.92f));
            piernaderecha.AddCurveToPoint(new CGPoint(79.3f, 75.68f), new CGPoint(77.85f, 69.03f), new CGPoint(79.04f, 72.02f));
            piernaderecha.AddCurveToPoint(new CGPoint(77.69f, 89), new CGPoint(79.55f, 79.28f), new CGPoint(78.91f, 83.49f));
            piernaderecha.AddCurveToPoint(new CGPoint(75.42f, 102.99f), new CGPoint(76.81f, 93.43f), new CGPoint(76, 98.76f));
            piernaderecha.AddCurveToPoint(new CGPoint(74.72f, 108.25f), new CGPoint(75.12f, 105.11f), new CGPoint(74.88f, 106.94f));
            piernaderecha.AddCurveToPoint(new CGPoint(74.53f, 109.78f), new CGPoint(74.64f, 108.91f), new CGPoint(74.57f, 109.43f));
            piernaderecha.AddCurveToPoint(new CGPoint(74.48f, 110.19f), new CGPoint(74.51f, 109.96f), new CGPoint(74.49f, 110.1f));
            piernaderecha.AddLineTo(new CGPoint(74.46f, 110.34f));
            piernaderecha.AddLineTo(new CGPoint(73.17f, 110.18f));
            piernaderecha.ClosePath();
            // Third subpath: a small region bounded by (73.17, 110.18), (74.46, 110.34) and a
            // curve bulging toward (74.4, 111) before ending at (73.16, 111.48). It covers the
            // corner that the second subpath cuts off with straight edges back to (73.17, 110.18),
            // so that corner is painted as well.
            piernaderecha.MoveTo(new CGPoint(73.17f, 110.18f));
            piernaderecha.AddLineTo(new CGPoint(74.46f, 110.34f));
            piernaderecha.AddCurveToPoint(new CGPoint(73.16f, 111.48f), new CGPoint(74.38f, 111), new CGPoint(73.82f, 111.49f));
            piernaderecha.AddLineTo(new CGPoint(73.17f, 110.18f));
            piernaderecha.ClosePath();
            // Even-odd must be set before Fill. Under the default nonzero rule, depending on the
            // direction each subpath winds, the inner area could be filled solid and hide the
            // lighter shapes beneath.
            piernaderecha.UsesEvenOddFillRule = true;
            gradientEnd.SetFill();
            piernaderecha.Fill();
            // Band from about (50.73, 109.76) to (78.35, 119.88), drawn after the outline above so
            // it covers that outline's lower end where the two overlap.
            var brazo = new UIBezierPath();
            brazo.MoveTo(new CGPoint(78.35f, 109.8f));
            // The top and bottom edges slope slightly (109.8 to 109.76 and 119.5 to 119.88), so
            // the shape is a quadrilateral that FromRect could not reproduce.
            brazo.AddLineTo(new CGPoint(51.12f, 109.76f));
            brazo.AddLineTo(new CGPoint(50.73f, 119.88f));
            brazo.AddLineTo(new CGPoint(77.88f, 119.5f));
            brazo.AddLineTo(new CGPoint(78.35f, 109.8f));
            brazo.ClosePath();
            colorBlue.SetFill();
            brazo.Fill();
            // Shading on the lower-left of that band. Its curved top edge runs from (71.15,
            // 119.66) back up to (54.94, 113.17), so the colorOrange area widens toward the left
            // and bottom.
            var izquierda = new UIBezierPath();
            izquierda.MoveTo(new CGPoint(54.94f, 113.17f));
            izquierda.AddCurveToPoint(new CGPoint(53.66f, 110.04f), new CGPoint(54.13f, 111.25f), new CGPoint(51.59f, 109.84f));
            izquierda.AddLineTo(new CGPoint(50.96f, 109.56f));
            izquierda.AddLineTo(new CGPoint(51.37f, 119.68f));
            izquierda.AddLineTo(new CGPoint(71.15f, 119.66f));
            izquierda.AddCurveToPoint(new CGPoint(54.94f, 113.17f), new CGPoint(68.05f, 114.65f), new CGPoint(55.95f, 115.58f));
            izquierda.ClosePath();
            colorOrange.SetFill();
            izquierda.Fill();
            // Outline of the band as a rounded rectangle with a rectangular hole. The outer
            // subpath spans x 49.45 to 79.74 and y 108.09 to 121.22, and the inner one x 52.05 to
            // 77.14 and y 110.69 to 118.62. This gives a ring 2.6 units thick on every side, for
            // example 52.05 minus 49.45 on the left.
            var contorno = new UIBezierPath();
            contorno.MoveTo(new CGPoint(49.45f, 110.89f));
            contorno.AddCurveToPoint(new CGPoint(52.03f, 108.28f), new CGPoint(49.44f, 109.46f), new CGPoint(50.6f, 108.28f));
            contorno.AddLineTo(new CGPoint(77.06f, 108.09f));
            contorno.AddCurveToPoint(new CGPoint(79.68f, 110.67f), new CGPoint(78.5f, 108.08f), new CGPoint(79.67f, 109.24f));
            contorno.AddLineTo(new CGPoint(79.74f, 118.42f));
            contorno.AddCurveToPoint(new CGPoint(77.16f, 121.04f), new CGPoint(79.75f, 119.85f), new CGPoint(78.59f, 121.03f));
            contorno.AddLineTo(new CGPoint(52.13f, 121.22f));
            contorno.AddCurveToPoint(new CGPoint(49.51f, 118.64f), new CGPoint(50.69f, 121.23f), new CGPoint(49.52f, 120.07f));
            contorno.AddLineTo(new CGPoint(49.45f, 110.89f));
            contorno.ClosePath();
            // Inner subpath. The even-odd rule turns it into a hole, so the colorBlue and
            // colorOrange fills show through.
            contorno.MoveTo(new CGPoint(52.05f, 110.88f));
            contorno.AddLineTo(new CGPoint(52.11f, 118.62f));
            contorno.AddLineTo(new CGPoint(77.14f, 118.44f));
            contorno.AddLineTo(new CGPoint(77.08f, 110.69f));
            contorno.AddLineTo(new CGPoint(52.05f, 110.88f));
            contorno.ClosePath();
            contorno.UsesEvenOddFillRule = true;
            gradientEnd.SetFill();
            contorno.Fill();

            // Coronilla
            var coronilla = new UIBezierPath();
            // White base of the upper group, spanning about x 24 to 106 and y 27 to 54. As with
            // the lower group, it is painted first and then layered with a lighter shade and a
            // dark even-odd outline.
            coronilla.MoveTo(new CGPoint(50.05f, 31.2f));
            coronilla.AddCurveToPoint(new CGPoint(24.7f, 33.8f), new CGPoint(37.69f, 34.6f), new CGPoint(25.31f, 31.88f));
            coronilla.AddCurveToPoint(new CGPoint(24.7f, 47.45f), new CGPoint(24.09f, 35.72f), new CGPoint(24.89f, 43.43f));
            coronilla.AddCurveToPoint(new CGPoint(34.45f, 50.7f), new CGPoint(24.51f, 51.46f), new CGPoint(26.32f, 48.59f));
            coronilla.AddCurveToPoint(new CGPoint(55.25f, 50.05f), new CGPoint(42.57f, 52.81f), new CGPoint(55.25f, 50.05f));
            coronilla.AddCurveToPoint(new CGPoint(76.05f, 50.7f), new CGPoint(55.25f, 50.05f), new CGPoint(72.99f, 50.41f));
            coronilla.AddCurveToPoint(new CGPoint(80.6f, 42.25f), new CGPoint(79.11f, 50.98f), new CGPoint(81.62f, 45.88f));
            coronilla.AddCurveToPoint(new CGPoint(98.15f, 52f), new CGPoint(81.72f, 43.18f), new CGPoint(96.85f, 51.35f));
            coronilla.AddCurveToPoint(new CGPoint(102.7f, 53.3f), new CGPoint(99.45f, 52.65f), new CGPoint(100.84f, 54.12f));
            coronilla.AddCurveToPoint(new CGPoint(105.95f, 50.05f), new CGPoint(104.34f, 52.57f), new CGPoint(105.7f, 51.83f));
            coronilla.AddCurveToPoint(new CGPoint(104f, 46.15f), new CGPoint(106.19f, 48.36f), new CGPoint(104f, 46.15f));
            coronilla.AddLineTo(new CGPoint(77.35f, 31.2f));
            coronilla.AddCurveToPoint(new CGPoint(50.05f, 31.2f), new CGPoint(68.81f, 26.96f), new CGPoint(62.41f, 27.8f));
            coronilla.ClosePath();
            whiteColor.SetFill();
            coronilla.Fill();
            // Lighter shade drawn over the lower part of the white base, roughly between y 39 and
            // 53.3. It ends at (26, 50.05) on the left and (105.3, 50.05) on the right.
            var coronillaSombra = new UIBezierPath();
            coronillaSombra.MoveTo(new CGPoint(105.14f, 50.21f));
            coronillaSombra.AddLineTo(new CGPoint(105.3f, 50.05f));
            coronillaSombra.AddCurveToPoint(new CGPoint(105.14f, 50.21f), new CGPoint(105.26f, 50.11f), new CGPoint(105.2f, 50.16f));
            coronillaSombra.AddLineTo(new CGPoint(102.05f, 53.3f));
            coronillaSombra.AddLineTo(new CGPoint(82.55f, 44.2f));
            coronillaSombra.AddLineTo(new CGPoint(79.95f, 48.75f));
            coronillaSombra.AddLineTo(new CGPoint(55.9f, 50.05f));
            coronillaSombra.AddCurveToPoint(new CGPoint(31.85f, 50.05f), new CGPoint(45.88f, 51.57f), new CGPoint(40.55f, 51.73f));
            coronillaSombra.AddLineTo(new CGPoint(26, 50.05f));
            coronillaSombra.AddLineTo(new CGPoint(26, 41.42f));
            coronillaSombra.AddCurveToPoint(new CGPoint(26, 40.95f), new CGPoint(25.97f, 41.27f), new CGPoint(25.96f, 41.11f));
            coronillaSombra.AddLineTo(new CGPoint(26, 41.42f));
            // This long curve, from the left edge to (81.25, 39.65), forms the shade's upper
            // boundary. The next curve closes it back to the right end.
            coronillaSombra.AddCurveToPoint(new CGPoint(81.25f, 39.65f), new CGPoint(27.31f, 46.96f), new CGPoint(77.67f, 39.34f));
            coronillaSombra.AddCurveToPoint(new CGPoint(105.14f, 50.21f), new CGPoint(84.84f, 39.96f), new CGPoint(102.5f, 52.18f));
            coronillaSombra.ClosePath();
            gradientStart.SetFill();
            coronillaSombra.Fill();
            // Dark outline of the upper group, built like the earlier outlines. The first subpath
            // follows the inner edge, the second, starting at (104, 46.15), follows the outer edge
            // about 2.6 units further out, and the even-odd rule paints only the band between
            // them.
            var coronillaContorno = new UIBezierPath();
            coronillaContorno.MoveTo(new CGPoint(77.37f, 31.69f));
            coronillaContorno.AddCurveToPoint(new CGPoint(50.39f, 32.45f), new CGPoint(69.34f, 27.73f), new CGPoint(62.76f, 29.05f));
            coronillaContorno.AddCurveToPoint(new CGPoint(32.96f, 34.35f), new CGPoint(44.03f, 34.2f), new CGPoint(37.7f, 34.37f));
            coronillaContorno.AddCurveToPoint(new CGPoint(30.9f, 34.34f), new CGPoint(32.23f, 34.35f), new CGPoint(31.54f, 34.35f));
            coronillaContorno.AddCurveToPoint(new CGPoint(27.24f, 34.36f), new CGPoint(29.43f, 34.33f), new CGPoint(28.21f, 34.31f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.87f, 34.51f), new CGPoint(26.6f, 34.39f), new CGPoint(26.15f, 34.44f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.77f, 36.2f), new CGPoint(25.82f, 34.86f), new CGPoint(25.78f, 35.42f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.84f, 39.79f), new CGPoint(25.75f, 37.22f), new CGPoint(25.79f, 38.46f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.89f, 41.14f), new CGPoint(25.86f, 40.23f), new CGPoint(25.87f, 40.69f));
            coronillaContorno.AddCurveToPoint(new CGPoint(26, 47.51f), new CGPoint(25.98f, 43.4f), new CGPoint(26.08f, 45.78f));
            coronillaContorno.AddCurveToPoint(new CGPoint(26.02f, 48.45f), new CGPoint(25.98f, 47.98f), new CGPoint(25.99f, 48.27f));
            coronillaContorno.AddCurveToPoint(new CGPoint(26.5f, 48.49f), new CGPoint(26.11f, 48.46f), new CGPoint(26.26f, 48.48f));
            coronillaContorno.AddCurveToPoint(new CGPoint(27.25f, 48.5f), new CGPoint(26.72f, 48.5f), new CGPoint(26.97f, 48.5f));
            coronillaContorno.AddCurveToPoint(new CGPoint(34.78f, 49.44f), new CGPoint(28.76f, 48.51f), new CGPoint(31.21f, 48.52f));
            coronillaContorno.AddCurveToPoint(new CGPoint(47.77f, 49.87f), new CGPoint(38.6f, 50.43f), new CGPoint(43.61f, 50.29f));
            coronillaContorno.AddCurveToPoint(new CGPoint(52.92f, 49.17f), new CGPoint(49.82f, 49.66f), new CGPoint(51.63f, 49.39f));
            coronillaContorno.AddCurveToPoint(new CGPoint(54.44f, 48.89f), new CGPoint(53.57f, 49.06f), new CGPoint(54.09f, 48.96f));
            coronillaContorno.AddCurveToPoint(new CGPoint(54.84f, 48.81f), new CGPoint(54.62f, 48.85f), new CGPoint(54.75f, 48.83f));
            coronillaContorno.AddLineTo(new CGPoint(54.94f, 48.79f));
            coronillaContorno.AddLineTo(new CGPoint(54.97f, 48.78f));
            coronillaContorno.AddLineTo(new CGPoint(54.97f, 48.78f));
            coronillaContorno.AddLineTo(new CGPoint(54.97f, 48.78f));
            coronillaContorno.AddCurveToPoint(new CGPoint(55.19f, 48.75f), new CGPoint(55.04f, 48.76f), new CGPoint(55.12f, 48.75f));
            coronillaContorno.AddLineTo(new CGPoint(55.25f, 50.05f));
            coronillaContorno.AddCurveToPoint(new CGPoint(55.19f, 48.75f), new CGPoint(55.19f, 48.75f), new CGPoint(55.19f, 48.75f));
            coronillaContorno.AddLineTo(new CGPoint(55.85f, 48.72f));
            coronillaContorno.AddCurveToPoint(new CGPoint(57.61f, 48.65f), new CGPoint(56.27f, 48.71f), new CGPoint(56.87f, 48.68f));
            coronillaContorno.AddCurveToPoint(new CGPoint(63.33f, 48.43f), new CGPoint(59.1f, 48.59f), new CGPoint(61.13f, 48.51f));
            coronillaContorno.AddCurveToPoint(new CGPoint(75.4f, 48.1f), new CGPoint(67.71f, 48.26f), new CGPoint(72.77f, 48.1f));
            coronillaContorno.AddCurveToPoint(new CGPoint(79.97f, 46.25f), new CGPoint(77.68f, 48.1f), new CGPoint(79.21f, 47.25f));
            coronillaContorno.AddCurveToPoint(new CGPoint(80.44f, 43.58f), new CGPoint(80.57f, 45.47f), new CGPoint(80.76f, 44.52f));
            // Here the inner trace turns back left to (59.8, 42.94) and returns right along y 41.
            // The narrow bar between y 40.95 and 44.2 falls outside the inner trace but inside the
            // outer one, so it is painted as part of the outline.
            coronillaContorno.AddLineTo(new CGPoint(61.14f, 44.2f));
            coronillaContorno.AddCurveToPoint(new CGPoint(59.8f, 42.94f), new CGPoint(60.42f, 44.22f), new CGPoint(59.82f, 43.66f));
            coronillaContorno.AddCurveToPoint(new CGPoint(61.06f, 41.6f), new CGPoint(59.78f, 42.22f), new CGPoint(60.34f, 41.62f));
            coronillaContorno.AddLineTo(new CGPoint(81.21f, 40.95f));
            coronillaContorno.AddCurveToPoint(new CGPoint(82.08f, 41.25f), new CGPoint(81.53f, 40.94f), new CGPoint(81.84f, 41.05f));
            coronillaContorno.AddCurveToPoint(new CGPoint(82.08f, 41.25f), new CGPoint(82.08f, 41.25f), new CGPoint(82.08f, 41.25f));
            coronillaContorno.AddCurveToPoint(new CGPoint(82.14f, 41.29f), new CGPoint(82.08f, 41.25f), new CGPoint(82.1f, 41.26f));
            coronillaContorno.AddCurveToPoint(new CGPoint(82.32f, 41.41f), new CGPoint(82.18f, 41.32f), new CGPoint(82.24f, 41.36f));
            coronillaContorno.AddCurveToPoint(new CGPoint(82.94f, 41.79f), new CGPoint(82.48f, 41.51f), new CGPoint(82.68f, 41.64f));
            coronillaContorno.AddCurveToPoint(new CGPoint(84.9f, 42.93f), new CGPoint(83.45f, 42.1f), new CGPoint(84.12f, 42.49f));
            coronillaContorno.AddCurveToPoint(new CGPoint(90.42f, 46.01f), new CGPoint(86.47f, 43.83f), new CGPoint(88.46f, 44.93f));
            coronillaContorno.AddCurveToPoint(new CGPoint(95.74f, 48.92f), new CGPoint(92.38f, 47.09f), new CGPoint(94.3f, 48.14f));
            coronillaContorno.AddCurveToPoint(new CGPoint(97.47f, 49.85f), new CGPoint(96.46f, 49.31f), new CGPoint(97.05f, 49.63f));
            coronillaContorno.AddLineTo(new CGPoint(98.11f, 50.2f));
            coronillaContorno.AddLineTo(new CGPoint(98.11f, 50.2f));
            coronillaContorno.AddLineTo(new CGPoint(98.11f, 50.2f));
            coronillaContorno.AddLineTo(new CGPoint(98.12f, 50.21f));
            coronillaContorno.AddLineTo(new CGPoint(98.14f, 50.22f));
            coronillaContorno.AddCurveToPoint(new CGPoint(98.26f, 50.28f), new CGPoint(98.17f, 50.23f), new CGPoint(98.21f, 50.25f));
            coronillaContorno.AddCurveToPoint(new CGPoint(98.7f, 50.49f), new CGPoint(98.36f, 50.33f), new CGPoint(98.51f, 50.4f));
            coronillaContorno.AddCurveToPoint(new CGPoint(100.16f, 51.08f), new CGPoint(99.08f, 50.66f), new CGPoint(99.59f, 50.89f));
            coronillaContorno.AddCurveToPoint(new CGPoint(101.82f, 51.51f), new CGPoint(100.73f, 51.28f), new CGPoint(101.31f, 51.44f));
            coronillaContorno.AddCurveToPoint(new CGPoint(102.82f, 51.46f), new CGPoint(102.36f, 51.58f), new CGPoint(102.68f, 51.53f));
            coronillaContorno.AddCurveToPoint(new CGPoint(104.17f, 50.59f), new CGPoint(103.57f, 51.13f), new CGPoint(103.94f, 50.86f));
            coronillaContorno.AddCurveToPoint(new CGPoint(104.66f, 49.22f), new CGPoint(104.38f, 50.34f), new CGPoint(104.56f, 49.96f));
            coronillaContorno.AddCurveToPoint(new CGPoint(104.08f, 47.99f), new CGPoint(104.7f, 48.96f), new CGPoint(104.55f, 48.53f));
            coronillaContorno.AddCurveToPoint(new CGPoint(103.49f, 47.41f), new CGPoint(103.88f, 47.75f), new CGPoint(103.66f, 47.55f));
            coronillaContorno.AddCurveToPoint(new CGPoint(103.3f, 47.25f), new CGPoint(103.41f, 47.34f), new CGPoint(103.34f, 47.28f));
            coronillaContorno.AddCurveToPoint(new CGPoint(103.28f, 47.23f), new CGPoint(103.29f, 47.24f), new CGPoint(103.28f, 47.24f));
            coronillaContorno.AddLineTo(new CGPoint(85.79f, 36.87f));
            coronillaContorno.AddLineTo(new CGPoint(85.77f, 36.86f));
            coronillaContorno.AddLineTo(new CGPoint(77.37f, 31.69f));
            coronillaContorno.ClosePath();
            // The second subpath runs around the right end, along the bottom, up the left side and
            // across the top. For example, its left edge is near x 23.2 while the inner trace's
            // left edge is near x 25.8.
            coronillaContorno.MoveTo(new CGPoint(104f, 46.15f));
            coronillaContorno.AddCurveToPoint(new CGPoint(104.76f, 45.09f), new CGPoint(104.75f, 45.09f), new CGPoint(104.75f, 45.09f));
            coronillaContorno.AddLineTo(new CGPoint(104.76f, 45.1f));
            coronillaContorno.AddLineTo(new CGPoint(104.77f, 45.1f));
            coronillaContorno.AddLineTo(new CGPoint(104.8f, 45.12f));
            coronillaContorno.AddCurveToPoint(new CGPoint(104.89f, 45.19f), new CGPoint(104.82f, 45.14f), new CGPoint(104.85f, 45.16f));
            coronillaContorno.AddCurveToPoint(new CGPoint(105.19f, 45.43f), new CGPoint(104.96f, 45.25f), new CGPoint(105.07f, 45.33f));
            coronillaContorno.AddCurveToPoint(new CGPoint(106.05f, 46.3f), new CGPoint(105.42f, 45.64f), new CGPoint(105.74f, 45.93f));
            coronillaContorno.AddCurveToPoint(new CGPoint(107.24f, 49.58f), new CGPoint(106.62f, 46.96f), new CGPoint(107.44f, 48.15f));
            coronillaContorno.AddCurveToPoint(new CGPoint(106.17f, 52.25f), new CGPoint(107.09f, 50.61f), new CGPoint(106.79f, 51.5f));
            coronillaContorno.AddCurveToPoint(new CGPoint(103.88f, 53.84f), new CGPoint(105.57f, 52.97f), new CGPoint(104.77f, 53.44f));
            coronillaContorno.AddCurveToPoint(new CGPoint(101.48f, 54.08f), new CGPoint(103.09f, 54.19f), new CGPoint(102.21f, 54.18f));
            coronillaContorno.AddCurveToPoint(new CGPoint(99.3f, 53.54f), new CGPoint(100.73f, 53.98f), new CGPoint(99.96f, 53.77f));
            coronillaContorno.AddCurveToPoint(new CGPoint(97.61f, 52.85f), new CGPoint(98.64f, 53.31f), new CGPoint(98.04f, 53.05f));
            coronillaContorno.AddCurveToPoint(new CGPoint(97.09f, 52.6f), new CGPoint(97.39f, 52.75f), new CGPoint(97.22f, 52.66f));
            coronillaContorno.AddCurveToPoint(new CGPoint(96.95f, 52.53f), new CGPoint(97.03f, 52.57f), new CGPoint(96.98f, 52.55f));
            coronillaContorno.AddLineTo(new CGPoint(96.91f, 52.51f));
            coronillaContorno.AddLineTo(new CGPoint(96.9f, 52.5f));
            coronillaContorno.AddLineTo(new CGPoint(96.89f, 52.5f));
            coronillaContorno.AddCurveToPoint(new CGPoint(97.5f, 51.35f), new CGPoint(96.89f, 52.5f), new CGPoint(96.89f, 52.5f));
            coronillaContorno.AddLineTo(new CGPoint(96.89f, 52.5f));
            coronillaContorno.AddLineTo(new CGPoint(96.88f, 52.49f));
            coronillaContorno.AddLineTo(new CGPoint(97.44f, 51.45f));
            coronillaContorno.AddCurveToPoint(new CGPoint(96.88f, 52.49f), new CGPoint(96.88f, 52.49f), new CGPoint(96.88f, 52.49f));
            coronillaContorno.AddLineTo(new CGPoint(96.23f, 52.14f));
            coronillaContorno.AddCurveToPoint(new CGPoint(94.5f, 51.2f), new CGPoint(95.81f, 51.91f), new CGPoint(95.22f, 51.59f));
            coronillaContorno.AddCurveToPoint(new CGPoint(89.17f, 48.29f), new CGPoint(93.06f, 50.42f), new CGPoint(91.13f, 49.37f));
            coronillaContorno.AddCurveToPoint(new CGPoint(83.62f, 45.19f), new CGPoint(87.2f, 47.21f), new CGPoint(85.2f, 46.1f));
            coronillaContorno.AddCurveToPoint(new CGPoint(83.18f, 44.94f), new CGPoint(83.47f, 45.11f), new CGPoint(83.32f, 45.03f));
            coronillaContorno.AddCurveToPoint(new CGPoint(82.04f, 47.83f), new CGPoint(83.09f, 45.98f), new CGPoint(82.7f, 46.97f));
            coronillaContorno.AddCurveToPoint(new CGPoint(75.4f, 50.7f), new CGPoint(80.69f, 49.6f), new CGPoint(78.32f, 50.7f));
            coronillaContorno.AddCurveToPoint(new CGPoint(63.42f, 51.02f), new CGPoint(72.83f, 50.7f), new CGPoint(67.82f, 50.86f));
            coronillaContorno.AddCurveToPoint(new CGPoint(57.72f, 51.25f), new CGPoint(61.23f, 51.11f), new CGPoint(59.2f, 51.19f));
            coronillaContorno.AddCurveToPoint(new CGPoint(55.96f, 51.32f), new CGPoint(56.98f, 51.28f), new CGPoint(56.38f, 51.3f));
            coronillaContorno.AddLineTo(new CGPoint(55.41f, 51.34f));
            coronillaContorno.AddLineTo(new CGPoint(55.37f, 51.35f));
            coronillaContorno.AddCurveToPoint(new CGPoint(54.94f, 51.44f), new CGPoint(55.27f, 51.37f), new CGPoint(55.13f, 51.4f));
            coronillaContorno.AddCurveToPoint(new CGPoint(53.36f, 51.73f), new CGPoint(54.57f, 51.51f), new CGPoint(54.03f, 51.61f));
            coronillaContorno.AddCurveToPoint(new CGPoint(48.03f, 52.46f), new CGPoint(52.03f, 51.96f), new CGPoint(50.16f, 52.24f));
            coronillaContorno.AddCurveToPoint(new CGPoint(34.12f, 51.96f), new CGPoint(43.81f, 52.89f), new CGPoint(38.42f, 53.07f));
            coronillaContorno.AddCurveToPoint(new CGPoint(27.26f, 51.1f), new CGPoint(30.9f, 51.12f), new CGPoint(28.77f, 51.11f));
            coronillaContorno.AddCurveToPoint(new CGPoint(26.42f, 51.09f), new CGPoint(26.96f, 51.1f), new CGPoint(26.67f, 51.1f));
            coronillaContorno.AddCurveToPoint(new CGPoint(24, 50.18f), new CGPoint(25.76f, 51.07f), new CGPoint(24.69f, 51.02f));
            coronillaContorno.AddCurveToPoint(new CGPoint(23.45f, 48.85f), new CGPoint(23.66f, 49.77f), new CGPoint(23.51f, 49.29f));
            coronillaContorno.AddCurveToPoint(new CGPoint(23.4f, 47.39f), new CGPoint(23.38f, 48.42f), new CGPoint(23.38f, 47.92f));
            coronillaContorno.AddCurveToPoint(new CGPoint(23.3f, 41.29f), new CGPoint(23.48f, 45.78f), new CGPoint(23.39f, 43.55f));
            coronillaContorno.AddCurveToPoint(new CGPoint(23.24f, 39.89f), new CGPoint(23.28f, 40.82f), new CGPoint(23.26f, 40.35f));
            coronillaContorno.AddCurveToPoint(new CGPoint(23.17f, 36.16f), new CGPoint(23.19f, 38.55f), new CGPoint(23.15f, 37.25f));
            coronillaContorno.AddCurveToPoint(new CGPoint(23.46f, 33.41f), new CGPoint(23.18f, 35.13f), new CGPoint(23.24f, 34.1f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.11f, 32.02f), new CGPoint(23.76f, 32.48f), new CGPoint(24.64f, 32.15f));
            coronillaContorno.AddCurveToPoint(new CGPoint(27.12f, 31.76f), new CGPoint(25.68f, 31.87f), new CGPoint(26.38f, 31.8f));
            coronillaContorno.AddCurveToPoint(new CGPoint(31.02f, 31.74f), new CGPoint(28.17f, 31.71f), new CGPoint(29.51f, 31.73f));
            coronillaContorno.AddCurveToPoint(new CGPoint(32.97f, 31.75f), new CGPoint(31.64f, 31.75f), new CGPoint(32.3f, 31.75f));
            coronillaContorno.AddCurveToPoint(new CGPoint(49.7f, 29.95f), new CGPoint(37.66f, 31.77f), new CGPoint(43.7f, 31.6f));
            coronillaContorno.AddCurveToPoint(new CGPoint(78.58f, 29.39f), new CGPoint(62.04f, 26.55f), new CGPoint(69.54f, 24.9f));
            coronillaContorno.AddCurveToPoint(new CGPoint(78.68f, 29.44f), new CGPoint(78.61f, 29.4f), new CGPoint(78.65f, 29.42f));
            coronillaContorno.AddLineTo(new CGPoint(87.12f, 34.64f));
            coronillaContorno.AddLineTo(new CGPoint(104.66f, 45.03f));
            coronillaContorno.AddCurveToPoint(new CGPoint(104.76f, 45.09f), new CGPoint(104.69f, 45.05f), new CGPoint(104.73f, 45.07f));
            coronillaContorno.AddLineTo(new CGPoint(104f, 46.15f));
            coronillaContorno.ClosePath();
            coronillaContorno.MoveTo(new CGPoint(25.64f, 34.59f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.67f, 34.57f), new CGPoint(25.64f, 34.59f), new CGPoint(25.65f, 34.58f));
            coronillaContorno.AddCurveToPoint(new CGPoint(25.64f, 34.59f), new CGPoint(25.66f, 34.58f), new CGPoint(25.64f, 34.59f));
            coronillaContorno.ClosePath();
            // Set before the fill for the same reason as the other outlines: overlapping subpaths
            // cancel only under even-odd.
            coronillaContorno.UsesEvenOddFillRule = true;
            gradientEnd.SetFill();
            coronillaContorno.Fill();
            // Small tilted quadrilateral on the left, about x 15.7 to 26.4 and y 27 to 55. It is
            // painted after the upper outline, so it covers that outline's left end.
            var coronillaColor = new UIBezierPath();
            coronillaColor.MoveTo(new CGPoint(25.38f, 55f));
            // The edges lean slightly (x 25.38 at the bottom, 26.41 at the top), so the shape is
            // built from lines rather than a rect.
            coronillaColor.AddLineTo(new CGPoint(26.41f, 27.79f));
            coronillaColor.AddLineTo(new CGPoint(16.31f, 27.04f));
            coronillaColor.AddLineTo(new CGPoint(15.69f, 54.18f));
            coronillaColor.AddLineTo(new CGPoint(25.38f, 55f));
            coronillaColor.ClosePath();
            colorBlue.SetFill();
            coronillaColor.Fill();
            // Shading on the lower-left of that quadrilateral, with the same layering as the lower
            // band: colorOrange over colorBlue.
            var coronillaSombraColor = new UIBezierPath();
            coronillaSombraColor.MoveTo(new CGPoint(21.5f, 50.67f));
            coronillaSombraColor.AddCurveToPoint(new CGPoint(24.48f, 52.28f), new CGPoint(23.33f, 51.68f), new CGPoint(24.46f, 54.35f));
            coronillaSombraColor.AddLineTo(new CGPoint(24.67f, 55.01f));
            coronillaSombraColor.AddLineTo(new CGPoint(14.65f, 53.55f));
            coronillaSombraColor.AddLineTo(new CGPoint(16.74f, 33.87f));
            coronillaSombraColor.AddCurveToPoint(new CGPoint(21.5f, 50.67f), new CGPoint(21.4f, 37.48f), new CGPoint(19.21f, 49.42f));
            coronillaSombraColor.ClosePath();
            colorOrange.SetFill();
            coronillaSombraColor.Fill();
            // Rounded outline of the quadrilateral. The outer subpath spans x 14.19 to 27.86 and y
            // 25.81 to 56.34, and the inner hole x 16.79 to 25.26 and y 28.45 to 53.70, about 2.6
            // units thick. It is filled last, so it sits on top of everything else.
            var coronillaContornoColor = new UIBezierPath();
            coronillaContornoColor.MoveTo(new CGPoint(25.33f, 26.08f));
            coronillaContornoColor.AddCurveToPoint(new CGPoint(27.86f, 28.76f), new CGPoint(26.77f, 26.12f), new CGPoint(27.9f, 27.32f));
            coronillaContornoColor.AddLineTo(new CGPoint(27.13f, 53.78f));
            coronillaContornoColor.AddCurveToPoint(new CGPoint(24.45f, 56.3f), new CGPoint(27.08f, 55.21f), new CGPoint(25.89f, 56.34f));
            coronillaContornoColor.AddLineTo(new CGPoint(16.71f, 56.07f));
            coronillaContornoColor.AddCurveToPoint(new CGPoint(14.19f, 53.4f), new CGPoint(15.28f, 56.03f), new CGPoint(14.15f, 54.83f));
            coronillaContornoColor.AddLineTo(new CGPoint(14.92f, 28.38f));
            coronillaContornoColor.AddCurveToPoint(new CGPoint(17.59f, 25.86f), new CGPoint(14.96f, 26.94f), new CGPoint(16.16f, 25.81f));
            coronillaContornoColor.AddLineTo(new CGPoint(25.33f, 26.08f));
            coronillaContornoColor.ClosePath();
            coronillaContornoColor.MoveTo(new CGPoint(25.26f, 28.68f));
            coronillaContornoColor.AddLineTo(new CGPoint(17.52f, 28.45f));
            coronillaContornoColor.AddLineTo(new CGPoint(16.79f, 53.48f));
            coronillaContornoColor.AddLineTo(new CGPoint(24.53f, 53.7f));
            coronillaContornoColor.AddLineTo(new CGPoint(25.26f, 28.68f));
            coronillaContornoColor.ClosePath();
            coronillaContornoColor.UsesEvenOddFillRule = true;
            gradientEnd.SetFill();
            coronillaContornoColor.Fill();
            // Closes the inner layer first, compositing its pixels into the outer layer. Ending
            // the layers out of order, or skipping one, would leave the context's layer stack
            // unbalanced.
            context.EndTransparencyLayer();
            // Restores the state saved before the inner layer, removing its clip.
            context.RestoreState();
            // Composites the outer layer, which now holds the whole drawing, onto the caller's
            // context in one step.
            context.EndTransparencyLayer();
            // Restores the state saved before the outer layer, dropping the outer clip.
            context.RestoreState();

            // Undoes the translate and scale from the top, so the caller's context is as it was
            // before the call. Three saves and three restores balance here.
            context.RestoreState();
        }
    }
}
