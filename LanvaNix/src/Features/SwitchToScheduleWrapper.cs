/*
 * List item holding a callback to run when its cell is tapped.
 */
using System;

namespace LanvaNix.Features
{
    public class SwitchToScheduleWrapper : DayWrapper
    {
        public Action OnCellTappedAction { get; set; }
    }
}
