/*
 * Carries the previous and the new selected index from DidSelectedIndexChanged to event handlers;
 * both stay settable after construction.
 */
using System;

namespace DevExpress.iOS.Navigation {
    public class DXTabControlUIViewDelegateSelectedEventArgs : EventArgs {
        public DXTabControlUIViewDelegateSelectedEventArgs(int oldIndex, int newIndex) {
            NewIndex = newIndex;
            OldIndex = oldIndex;
        }
        public int NewIndex { get; set; }
        public int OldIndex { get; set; }
    }
}
