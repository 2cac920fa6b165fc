/*
 * Reports a scroll: the delta and offset, the first and last visible items as both handles and
 * indexes, and the viewport and extent sizes.
 */
namespace DevExpress.Maui.CollectionView;


using System;

public class ZenbeDorScrolledEventArgs : EventArgs {
    public double Delta { get; private set; }
    public double Offset { get; private set; }
    public int FirstVisibleItemHandle { get; private set; }
    public int LastVisibleItemHandle { get; private set; }
    public int FirstVisibleItemIndex { get; private set; }
    public int LastVisibleItemIndex { get; private set; }
    public double ViewportSize { get; private set; }
    public double ExtentSize { get; private set; }
    /// <summary>
    /// Instances are created and filled only inside this assembly. Set overwrites all eight values
    /// at once, and the public getters are read-only.
    /// </summary>
    internal ZenbeDorScrolledEventArgs() { }
    internal void Set(double delta, double offset, int firstVisibleItemHandle, int lastVisibleItemHandle, int firstVisibleItemIndex, int lastVisibleItemIndex, double viewportSize, double extentSize) {
        Delta = delta;
        Offset = offset;
        FirstVisibleItemHandle = firstVisibleItemHandle;
        LastVisibleItemHandle = lastVisibleItemHandle;
        FirstVisibleItemIndex = firstVisibleItemIndex;
        LastVisibleItemIndex = lastVisibleItemIndex;
        ViewportSize = viewportSize;
        ExtentSize = extentSize;
    }
}
