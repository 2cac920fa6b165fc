/*
 * Holds display values for a round avatar: an observable image URL, a height from which the corner
 * radius and placeholder text size are derived, placeholder letters, a background that starts
 * transparent and an optional top badge.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class AvatarImageComponentModel : BaseCellModel
{
    public AvatarImageComponentModel()
    {
        BackgroundColor = Colors.Transparent;
    }

    [ObservableProperty] private string imageUrl;

    public virtual int HeightRequest { get; set; }

    /// <summary>
    /// Half the height gives a circle; by integer division HeightRequest 41 gives 20.
    /// </summary>
    public virtual int CornerRadius => HeightRequest / 2;

    /// <summary>
    /// A radius of 20 gives text size 15; any height under 12 gives zero or less.
    /// </summary>
    public virtual int PlaceHolderTextSize => CornerRadius - 5;

    public virtual string PlaceholderLetters { get; set; }

    public virtual Color BackgroundColor { get; set; }

    /// <summary>
    /// An empty string still counts as an image; only null makes this false.
    /// </summary>
    public virtual bool ShowImage => ImageUrl != null;

    public virtual bool HasShadow { get; set; } = true;
    public virtual bool ShowTopBadge { get; set; }
    public virtual int TopBadgeHeight { get; set; }
    public virtual int TopBadgeCornerRadius => TopBadgeHeight / 2;

    public virtual ImageSource TopBadgeImageSource { get; set; }
}
