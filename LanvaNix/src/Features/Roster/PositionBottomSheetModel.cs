/*
 * A cell model for a position bottom sheet, holding a title and subtitle, the list of pickable
 * strings and the currently selected one.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Model;

namespace LanvaNix.Features.Roster
{
	public class PositionBottomSheetModel : BaseCellModel
	{
        #region Properties

		public virtual string Title { get; set; }
        public virtual string SubTitle { get; set; }
		public virtual List<string> PickerSource { get; set; }
		public virtual string SelectedPickerItem { get; set; }

        #endregion
	}
}
