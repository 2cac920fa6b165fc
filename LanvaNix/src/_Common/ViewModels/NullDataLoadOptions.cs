namespace LanvaNix._Common.ViewModels;

/// <summary>
/// The data-load options of a view model that has none.
/// </summary>
public enum NullDataLoadOptions
{
    None
}
