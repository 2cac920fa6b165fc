/*
 * Empty ViewItem whose type alone sets it apart from other list items.
 */
namespace LanvaNix._Common.Cells.Models;

public class LoadMoreViewItem : ViewItem
{ 
}
