/*
 * Extends the list item base with a settable start date and time.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;
using System;

#nullable enable
namespace LanvaNix.Features
{
    public class BaseDayWrapper : DayWrapper
    {
        public DateTime StartDateTimeInTimeZone { get; set; }
    }
}
