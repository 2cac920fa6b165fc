using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
namespace DevExpress.Maui.Editors;

/// <summary>
/// Provides access to the <see cref="DateEdit.Filter"/> event data.
/// </summary>
public class FilterChangedEventArgs : EventArgs {
    /// <summary>
    /// Gets a value representing the filter expression that allows users to get a filtering condition of the DateEdit dropdown.
    /// </summary>
    public CriteriaOperator FilterExpression { get; private set; }

    /// <summary>
    /// One instance can be reused: Set replaces the expression and Clear resets it to null between
    /// raises.
    /// </summary>
    internal void Set(CriteriaOperator filterExpression) {
        FilterExpression = filterExpression;
    }
    internal void Clear() {
        // A null FilterExpression means no filter is applied.
        FilterExpression = null;
    }
}
/// <summary>
/// Provides data for the <see cref="MultiSelectEdit.ChipGenerating"/> and <see cref="MultiSelectEdit.ChipCreated"/> events.
/// </summary>
public class ChipEventArgs : EventArgs {
    /// <summary>
    /// Initializes a new instance of the <see cref="ChipEventArgs"/> class with the specified parameters.
    /// </summary>
    /// <param name="item">An item, to which the Chip belongs.</param>
    /// <param name="chip">A Chip instance.</param>
    public ChipEventArgs(object item, Chip chip) {
        // Item and Chip are read-only, so handlers can change the chip's properties but cannot
        // swap it for another chip.
        Item = item;
        Chip = chip;
    }

    /// <summary>
    /// Returns the data object represented by the Chip.
    /// </summary>
    public object Item { get; }
    /// <summary>
    /// Gets a Chip instance.
    /// </summary>
    public Chip Chip { get; }
}
/// <summary>
/// Provides data for the <see cref="MultiSelectEdit.ChipGenerating"/> event.
/// </summary>
public class ChipGenerationEventArgs : ChipEventArgs {
    /// <summary>
    /// Initializes a new instance of the <see cref="ChipGenerationEventArgs"/> class with the specified parameters.
    /// </summary>
    /// <param name="item">An item, to which the Chip belongs.</param>
    /// <param name="chip">A Chip instance.</param>
    public ChipGenerationEventArgs(object item, Chip chip) : base(item, chip) { }
}
/// <summary>
/// Provides data for the <see cref="ComboBoxEdit.Completed"/> event.
/// </summary>
public class CompletedEventArgs : EventArgs {
    /// <summary>
    /// Initializes a new instance of the <see cref="CompletedEventArgs"/> class.
    /// </summary>
    /// <param name="clearText">a Boolean parameter specifying whether to clear the editor text at the completion (if proceeding with a new item generation) or restore it at the previous state (if terminating the generation).</param>
    public CompletedEventArgs(bool clearText) {
        // The value passed in is only a default; handlers may overwrite ClearEditorText before the
        // editor reads it back.
        ClearEditorText = clearText;
    }
    /// <summary>
    /// Gets or sets a value indicating whether the editor text is cleared at the completion (if proceeding with a new item generation) or restored at the previous state (if terminating the generation).
    /// </summary>
    public bool ClearEditorText { get; set; }
}
/// <summary>
/// Provides data for the <see cref="AutoCompleteEdit.EditTextChanged"/> event.
/// </summary>
public class AutoCompleteEditTextChangedEventArgs {
    /// <summary>
    /// Gets the reason for the Edit text to be changed.
    /// </summary>
    public AutoCompleteEditTextChangeReason Reason { get; }
    internal AutoCompleteEditTextChangedEventArgs(AutoCompleteEditTextChangeReason reason) {
        // Read-only: handlers can see why the text changed but cannot change the reason.
        Reason = reason;
    }
}
/// <summary>
/// Provides data for the <see cref="AutoCompleteEdit.FilterTextChanged"/> events.
/// </summary>
public class FilterTextChangedEventArgs : EventArgs {
    /// <summary>
    /// Initializes a new instance of the <see cref="FilterTextChangedEventArgs"/> class with the specified parameters.
    /// </summary>
    /// <param name="filterText">A string value specifying the input text.</param>
    public FilterTextChangedEventArgs(string filterText) {
        // FilterText is settable, so a handler can replace the text that is passed on.
        FilterText = filterText;
    }
    /// <summary>
    /// Gets or sets the current editor text.
    /// </summary>
    public string FilterText { get; set; }
}
/// <summary>
/// Provides data for the <see cref="AutoCompleteEditBase.ItemsRequest"/> event that allows you to obtain data source items dynamically.
/// </summary>
public class ItemsRequestEventArgs : EventArgs {
    /// <summary>
    /// The token lets the caller cancel an outdated request when the text changes again; handlers
    /// should watch it during long loads.
    /// </summary>
    internal ItemsRequestEventArgs(string text, CancellationToken cancellationToken) {
        Text = text;
        // Request and RequestAsync both start null; a handler fills in at most one of them to
        // supply items.
        CancellationToken = cancellationToken;
    }
    /// <summary>
    /// Returns current text.
    /// </summary>
    public string Text { get; }
    /// <summary>
    /// Returns the Cancellation token.
    /// </summary>
    public CancellationToken CancellationToken { get; }

    /// <summary>
    /// Gets or sets the delegate that returns a data source (synchronously).
    /// </summary>
    public Func<IEnumerable> Request { get; set; }
    /// <summary>
    /// Gets or sets the delegate that returns a data source (asynchronously).
    /// </summary>
    public Func<Task<IEnumerable>> RequestAsync { get; set; }
}
/// <summary>
/// Provides information about custom text generated for an individual filter element.
/// </summary>
public class FilterElementCustomDisplayTextEventArgs : EventArgs {
    /// <summary>
    /// Returns the name of the filter element’s value and text editors for which a custom display text should be specified.
    /// </summary>
    public string FieldName { get; private set; }
    /// <summary>
    /// Returns a filter element’s value for which a custom display text should be specified.
    /// </summary>
    public object Value { get; private set; }
    /// <summary>
    /// Gets or sets custom text generated for a filter element specified by its field name and value.
    /// </summary>
    public string DisplayText { get; set; }

    /// <summary>
    /// Built empty and refilled through Set, so one instance can serve many filter elements in
    /// turn.
    /// </summary>
    internal FilterElementCustomDisplayTextEventArgs() { }
    internal void Set(string fieldName, object value, string displayText) {
        FieldName = fieldName;
        Value = value;
        // DisplayText is seeded with the default text; a handler overwrites it only to customize.
        DisplayText = displayText;
    }
}
/// <summary>
///  <para> Provides data for <see cref="AutoCompleteEditBase.SuggestionsRequest"/> event which allows you to obtain data source items dynamically.</para>
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
[Obsolete("Use ItemsRequestEventArgs instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
public class SuggestionsRequestEventArgs : ItemsRequestEventArgs {
    /// <summary>
    /// Only passes its arguments to ItemsRequestEventArgs; it adds no state of its own.
    /// </summary>
    internal SuggestionsRequestEventArgs(string text, CancellationToken cancellationToken) : base(text, cancellationToken) { }
}
