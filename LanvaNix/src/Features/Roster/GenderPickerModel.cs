/*
 * A cell model for a gender picker, holding its titles, the list of choices and the chosen entry.
 */
using LanvaNix._Common.Cells.Models;
using System.Collections.Generic;

namespace LanvaNix.Features.Roster
{
	public class GenderPickerModel : BaseCellModel
	{
		public virtual string Title { get; set; }
		public virtual string HeaderTitle { get; set; }
		public virtual List<string> PickerSource { get; set; }
		public virtual string SelectedPickerItem { get; set; }
	}
}
