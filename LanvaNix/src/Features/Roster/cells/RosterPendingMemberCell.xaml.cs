using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix.Features.Roster.viewModels;

namespace LanvaNix.Features.Roster.cells
{
    public partial class RosterPendingMemberCell : VerticalStackLayout 
    {
      
        
    }
}
