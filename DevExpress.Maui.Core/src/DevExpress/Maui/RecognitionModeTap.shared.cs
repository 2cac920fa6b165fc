/*
 * Chooses between standard tap handling and button-click style tap behavior.
 */
namespace DevExpress.Maui {
    public enum RecognitionModeTap {
        StandardTapBehavior,
        ButtonClickBehavior,
    }
}
