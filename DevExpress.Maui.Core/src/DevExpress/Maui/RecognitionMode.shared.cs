/*
 * Axis modes for pan or swipe recognition: both, horizontal, vertical, or undefined.
 */
namespace DevExpress.Maui {
    public enum RecognitionModePanSwipe {
        Both,
        Horizontal,
        Vertical,
        Undefined
    }
}
