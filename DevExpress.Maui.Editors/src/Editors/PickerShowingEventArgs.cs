using System.ComponentModel;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors; 

/// <summary>
/// Provides data for <see cref="CalendarEdit.PickerShowing"/> event.
/// </summary>
public class PickerShowingEventArgs : CancelEventArgs {
    /// <summary>
    /// Creates a new instance of the <see cref="PickerShowingEventArgs"/> class with specified initialization params.
    /// </summary>
    /// <param name="pickerShowMode">A value that shows which editor calls a picker.</param>
    /// <param name="container">A instance of the container view.</param>
    public PickerShowingEventArgs(PickerShowMode pickerShowMode, object container) : base() {
        // Inherits Cancel from CancelEventArgs; setting it stops the picker from opening.
        PickerShowMode = pickerShowMode;
        // The container is an untyped object, so handlers must cast it to the view type they
        // expect.
        Container = container;
    }
    /// <summary>
    /// Returns a value that shows which editor calls a picker.
    /// </summary>
    public PickerShowMode PickerShowMode { get; }
    /// <summary>
    /// Returns a container view with which this picker interacts.
    /// </summary>
    public object Container { get; }
}
