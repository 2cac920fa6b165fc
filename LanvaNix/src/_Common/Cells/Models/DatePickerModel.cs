/*
 * Date picker cell state whose maximum and selected dates both start as today, while MinDate is
 * kept as a string.
 */
namespace LanvaNix._Common.Cells.Models;

public class DatePickerModel : BaseCellModel
{
    public virtual DateTime MaxDate { get; set; } = DateTime.Today;

    public virtual DateTime SelectedDate { get; set; } = DateTime.Today;

    public virtual string MinDate { get; set; }

    public virtual string HeaderTitle { get; set; }
}
