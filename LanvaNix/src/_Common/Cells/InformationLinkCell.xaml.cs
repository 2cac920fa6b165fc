/*
 * A content view binds to its own model. The model turns assigned text into a formatted string: if
 * any extracted piece is a URL, it builds link spans, and otherwise it keeps the plain text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Features.Chat.Models;

namespace LanvaNix._Common.Cells;

public partial class InformationLinkCell : ContentView
{
    public InformationLinkCell()
    {
        InitializeComponent();

        this.BindingContext = new InformationLinkCellModel();
    }

    void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        
    }
}

public partial class InformationLinkCellModel : ViewItem
{
    public string Title { get; set; }

    [ObservableProperty]
    private FormattedString? informationText;
    
    public string? Text  { 
        set {
            // A null value becomes an empty string, so extraction always receives text.
            var links = LabelLinksUtil.ExtractSubstringsAndLinks(value?.ToString() ?? string.Empty);
            if (links != null && links.Any(x => x.IsUrl == true))
            {
                InformationText = LabelLinksUtil.BuildFormattedString(links, true);
            } else {
                // This relies on FormattedString's implicit conversion from string.
                InformationText = value;
            }
        }
    }
}
