/*
 * Data-free list item; its Id stays the base default of 0.
 */
namespace LanvaNix.Features
{
    public class LoadMoreWrapper : DayWrapper
    {
    }
}
