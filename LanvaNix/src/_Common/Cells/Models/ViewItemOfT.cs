namespace LanvaNix._Common.Cells.Models;

/// <typeparam name="T">The type of payload for a ViewItem</typeparam>
public class ViewItem<T> : ViewItem
{
    /// <summary>
    /// Payload carried by the row.
    /// </summary>
    public virtual T Value { get; set;}
}
