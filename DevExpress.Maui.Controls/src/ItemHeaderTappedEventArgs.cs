/*
 * Event data that carries a tapped item header's index, -1 by default, and that a handler can
 * cancel.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Controls;

public class ItemHeaderTappedEventArgs : CancelEventArgs {
    public ItemHeaderTappedEventArgs() {
        Index = -1;
    }
    public ItemHeaderTappedEventArgs(int index) { 
        Index = index;
    }
    public int Index { get; private set;  }
}
