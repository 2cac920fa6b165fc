/*
 * Holds one roster member together with whether it is currently selected.
 */
using LanvaNix.Services.Models;
namespace LanvaNix.Features{

	public class EmailBottomSheetItem{
		public SeasonedRosteredMember SeasonedRosteredMember { get; set; }
		public bool IsItemSelected { get; set; }
	}
}
