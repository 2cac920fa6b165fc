/*
 * Adds no members to FormPickerItemBaseCommands and gives list picker rows their own command
 * container type.
 */
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public class FormListPickerItemCommands : FormPickerItemBaseCommands {
    }
}
