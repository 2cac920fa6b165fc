/*
 * A slider track segment border, flagged as active or not and as a start or end piece, layered
 * beneath the tickmarks and the thumb.
 */
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
    class DXSliderTrack : DXBorder {
        public DXSliderTrack(bool isActive, bool isStart, bool isEnd) {
            ZIndex = int.MaxValue - 3;
            IsActive = isActive;
            IsStart = isStart;
            IsEnd = isEnd;
        }
        public bool IsActive { get; }
        public bool IsStart { get; }
        public bool IsEnd { get; }
    }
}
