/*
 * Add/remove entry row that also carries a PhoneNumber model value.
 */
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public class AddRemovePhoneNumberEntryViewItem : AddRemoveEntryViewItem
{
    public PhoneNumber PhoneNumber { get; set; }
}
