/*
 * A content view whose editor, on gaining focus, runs the bound item's tap command, but only for
 * items that are not removable.
 */
namespace LanvaNix.Features.Account.Cells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddEntryCell : ContentView
{
    public AddEntryCell()
    {
        InitializeComponent();
    }
    #region EVentos
    private void OnEditorFocused(object sender, FocusEventArgs e)
    {
        if (BindingContext is AddRemoveEntryViewItem addRemoveEntryViewItem && !addRemoveEntryViewItem.IsRemovable)
        {
            // A missing command makes this null rather than true, so execution is skipped, as it
            // is when CanExecute returns false.
            if (addRemoveEntryViewItem.TapCommand?.CanExecute(addRemoveEntryViewItem) == true)
            {
                addRemoveEntryViewItem.TapCommand.Execute(addRemoveEntryViewItem);
            }
        }
    }
    #endregion
}
