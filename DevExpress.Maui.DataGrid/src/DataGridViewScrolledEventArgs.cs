/*
 * Reusable args for one scroll step: a single Set call overwrites all ten values, from the deltas
 * and offsets through the first and last visible row handles to the viewport and extent sizes.
 * Nothing resets them between raises, so each raise depends on Set being called first.
 */
using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of Scrolled: the scroll step, offsets, visible rows and sizes of the grid's content.</summary>
    public class DataGridViewScrolledEventArgs : EventArgs {
        public double DeltaX { get; private set; }
        public double DeltaY { get; private set; }
        public double OffsetX { get; private set; }
        public double OffsetY { get; private set; }
        public int FirstVisibleRowHandle { get; private set; }
        public int LastVisibleRowHandle { get; private set; }
        public double ViewportWidth { get; private set; }
        public double ViewportHeight { get; private set; }
        public double ExtentWidth { get; private set; }
        public double ExtentHeight { get; private set; }
        internal DataGridViewScrolledEventArgs() { }
        /// <summary>
        /// The doubles go in pairs, X before Y and width before height; swapping two of them still
        /// compiles, so each caller must keep this order.
        /// </summary>
        internal void Set(double deltaX, double deltaY, double offsetX, double offsetY, int firstVisibleRowHandle, int lastVisibleRowHandle, double viewportWidth, double viewportHeight, double extentWidth, double extentHeight) {
            DeltaX = deltaX;
            DeltaY = deltaY;
            OffsetX = offsetX;
            OffsetY = offsetY;
            FirstVisibleRowHandle = firstVisibleRowHandle;
            LastVisibleRowHandle = lastVisibleRowHandle;
            ViewportWidth = viewportWidth;
            ViewportHeight = viewportHeight;
            ExtentWidth = extentWidth;
            ExtentHeight = extentHeight;
        }
    }
}
