/*
 * Builds a day header for the list from Date: weekday, month and day, prefixed with a localized
 * Today, Tomorrow or Yesterday label when one matches.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using System;

#nullable enable
namespace LanvaNix.Features
{
    public class DayTitleWrapper : DayWrapper
    {
        public DateTime Date { get; set; }
        public string Title => GetTitle();
        public string SubTitle => string.Empty;

        protected string GetTitle()
        {
            var fullDate = $"{Date:dddd, MMMM d}";

            // Checks run in order, so at most one prefix is added; any other date returns the
            // plain text.
            if (Date.IsToday())
            {
                return AppRes.Today + " • " + fullDate;
            }

            if (Date.IsTomorrow())
            {
                return AppRes.Tomorrow + " • " + fullDate;
            }

            if (Date.IsYesterday())
            {
                return AppRes.Yesterday + " • " + fullDate;
            }

            // For all other dates
            return fullDate;
        }
    }
}
