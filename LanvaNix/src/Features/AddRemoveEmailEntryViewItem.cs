/*
 * Add/remove entry row that also carries an EmailAddress model value.
 */
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public class AddRemoveEmailEntryViewItem : AddRemoveEntryViewItem
{
    public EmailAddress EmailAddress { get; set; }
}
