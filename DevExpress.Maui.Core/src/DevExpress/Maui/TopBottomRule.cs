/*
 * Selects top or bottom items by count or percent, or by comparison with the average.
 */
namespace DevExpress.Maui {
    public enum TopBottomRule {
        TopItems,
        TopPercent,
        BottomItems,
        BottomPercent,
        AboveAverage,
        BelowAverage
    }
}
