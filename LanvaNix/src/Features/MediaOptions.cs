namespace LanvaNix.Features;

/// <summary>The actions offered on a gallery or chat media item (shown by name in the action sheet).</summary>
public enum MediaOptions
{
    Select,
    Edit,
    Save,
    Share,
    Delete
}
