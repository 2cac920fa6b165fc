using System;

namespace DevExpress.Maui.CollectionView {
    /// <summary>
    /// The sides on which swiping a SwipeContainer all the way runs its first swipe item. Both
    /// equals Start | End, so HasFlag(Start) and HasFlag(End) are each true for it.
    /// </summary>
    [Flags]
    public enum FullSwipeMode {
        None = 0,
        Start = 1 << 0,
        End = 1 << 1,
        Both = Start | End
    }
}
