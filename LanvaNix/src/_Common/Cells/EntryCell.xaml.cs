/*
 * Sets up an entry cell view with its own EntryCellModel binding context, finds its title and
 * error-message labels, and removes the outline frame's padding.
 */
namespace LanvaNix._Common.Cells;


public partial class EntryCell : ContentView
{
    protected Label? errorMessageLabel;
    protected Label? title;
    public EntryCell()
    {
        InitializeComponent();
        BindingContext = new EntryCellModel();
        // The fields are nullable because the labels are looked up by name at runtime, and the
        // lookup gives null when no element has that name.
        errorMessageLabel = (Label?)this.FindByName("EntryFieldErrorMessageLabel");
        title = (Label?)this.FindByName("EntryFieldTitle");

        outlineFrame.Padding = 0;
    }
}
