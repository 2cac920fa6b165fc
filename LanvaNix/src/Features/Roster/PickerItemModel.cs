/*
 * Mutable picker entry: title, ItemAbbrev and a selected flag; both strings start null until set.
 */
namespace LanvaNix.Features.Roster;

public class PickerItemModel
{
    public string ItemTitle { get; set; }

    public string ItemAbbrev { get; set; }

    public bool IsItemSelected { get; set; }
}
