using System;

namespace DevExpress.Maui.Core.Internal {
	partial class DXVirtualItemPanel {
		/// <summary>
		/// Keeps the offset inside the scrollable range after the extent changed, e.g. when items
		/// were removed while scrolled to the end.
		/// </summary>
		void CorrectOffsetIfNeeded() {
			double maxX = Math.Max(0, ExtentWidth - ViewportWidth);
			double maxY = Math.Max(0, ExtentHeight - ViewportHeight);
			if(Offset.X > maxX || Offset.Y > maxY)
				Offset = new Point(Math.Min(Offset.X, maxX), Math.Min(Offset.Y, maxY));
		}
	}
}
