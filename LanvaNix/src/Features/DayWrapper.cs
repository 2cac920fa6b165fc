/*
 * Base type for calendar list items; Id stays 0 unless overridden.
 */
namespace LanvaNix.Features
{
    public class DayWrapper
    {
        public virtual long Id { get; }
    }
}
