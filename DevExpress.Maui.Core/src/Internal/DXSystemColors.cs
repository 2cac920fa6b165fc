/*
 * A static palette of named system colors exposed as read-only properties. Every property returns
 * DXColor.Empty except HotTrack, which returns DXColor.FromArgb(0, 0, 255). Each getter calls
 * DXColor on every read and there are no stored fields or setters, so the values cannot be changed
 * at run time.
 */
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
    #region Colors
    public static class DXSystemColors {
        public static Color Control { get { return DXColor.Empty; } }
        public static Color ControlDark { get { return DXColor.Empty; } }
        public static Color Window { get { return DXColor.Empty; } }

        public static Color ActiveBorder    { get { return DXColor.Empty; } }
        public static Color ActiveCaption   { get { return DXColor.Empty; } }

        public static Color ActiveCaptionText { get { return DXColor.Empty; } }
        public static Color AppWorkspace { get { return DXColor.Empty; } }
        public static Color ControlDarkDark { get { return DXColor.Empty; } }
        public static Color ControlLight { get { return DXColor.Empty; } }
        public static Color ControlLightLight { get { return DXColor.Empty; } }
        public static Color ControlText { get { return DXColor.Empty; } }
        public static Color Desktop { get { return DXColor.Empty; } }
        public static Color GrayText { get { return DXColor.Empty; } }
        public static Color Highlight { get { return DXColor.Empty; } }
        public static Color HighlightText { get { return DXColor.Empty; } }
        /// <summary>
        /// This is the only entry not equal to DXColor.Empty, so a check against DXColor.Empty
        /// treats this color as set and every other one as unset.
        /// </summary>
        public static Color HotTrack { get { return DXColor.FromArgb(0, 0, 255); } }
        public static Color InactiveBorder { get { return DXColor.Empty; } }
        public static Color InactiveCaption { get { return DXColor.Empty; } }
        public static Color InactiveCaptionText { get { return DXColor.Empty; } }
        public static Color Info { get { return DXColor.Empty; } }
        public static Color InfoText { get { return DXColor.Empty; } }
        public static Color Menu { get { return DXColor.Empty; } }
        public static Color MenuText { get { return DXColor.Empty; } }
        public static Color ScrollBar { get { return DXColor.Empty; } }
        public static Color WindowFrame { get { return DXColor.Empty; } }
        public static Color WindowText { get { return DXColor.Empty; } }
        public static Color GradientActiveCaption { get { return DXColor.Empty; } }
        public static Color GradientInactiveCaption { get { return DXColor.Empty; } }
        public static Color MenuBar { get { return DXColor.Empty; } }
        public static Color MenuHighlight { get { return DXColor.Empty; } }
    }
    #endregion
}
