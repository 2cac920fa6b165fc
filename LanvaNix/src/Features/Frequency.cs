/*
 * Describes event recurrence: the repeat interval, the end time, the chosen weekdays, and how
 * monthly repeats anchor.
 */
using System;

namespace LanvaNix.Features
{
    public class Frequency
    {
        public enum Monthly
        {
            MonthDay,
            WeekDay
        }

        public enum Repeats
        {
            Never,
            Daily,
            Weekly,
            Every2Weeks,
            Monthly,
        }

        public Repeats Repeat { get; set; }
        public DateTime End { get; set; }

        /// <summary>
        /// Seven flags, one per weekday; each instance gets its own array.
        /// </summary>
        public bool[] WeekDays { get; set; } = new bool[7];

        public Monthly MonthlyValue { get; set; }
    }
}
