using System;
namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Carries the index of the chip that changed.
    /// </summary>
    class InternalChipChangedEventArgs : EventArgs {
        public int ChipIndex { get; }
        public InternalChipChangedEventArgs(int index) {
            ChipIndex = index;
        }
    }
}
