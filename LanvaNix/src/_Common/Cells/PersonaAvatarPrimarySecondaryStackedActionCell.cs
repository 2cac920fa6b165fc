/*
 * Code-behind for a compiled XAML cell; its constructor only builds the markup-defined layout.
 */
namespace LanvaNix._Common.Cells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PersonaAvatarPrimarySecondaryStackedActionCell
{
    public PersonaAvatarPrimarySecondaryStackedActionCell()
    {
        // Creates the XAML-declared controls; named elements stay null until this runs.
        InitializeComponent();
    }
}
