/*
 * Builds the shared text block of the update pages in code: a 200-high logo, a 28-point bold title
 * and a 17-point subtitle, stacked vertically. Each page sets the text and the logo and title
 * margins through bindable properties. Inner bindings point at this view, so the page's own
 * binding context still supplies those values.
 */
namespace LanvaNix.Features.AppUpdates.CommonViews;

/// <summary>
/// The text block of the update pages: the app logo, a bold title and a subtitle, each margin set by
/// the page that shows it.
/// </summary>
public class UpdatePageBody : ContentView
{
    /// <summary>
    /// The default Thickness is zero, so a page that sets no margin gets the logo placed flush.
    /// </summary>
    public static readonly BindableProperty LogoMarginProperty =
        BindableProperty.Create(nameof(LogoMargin), typeof(Thickness), typeof(UpdatePageBody), default(Thickness));

    public static readonly BindableProperty TitleMarginProperty =
        BindableProperty.Create(nameof(TitleMargin), typeof(Thickness), typeof(UpdatePageBody), default(Thickness));

    public static readonly BindableProperty TitleTextProperty =
        BindableProperty.Create(nameof(TitleText), typeof(string), typeof(UpdatePageBody));

    public static readonly BindableProperty SubTitleTextProperty =
        BindableProperty.Create(nameof(SubTitleText), typeof(string), typeof(UpdatePageBody));

    public Thickness LogoMargin { get => (Thickness)GetValue(LogoMarginProperty); set => SetValue(LogoMarginProperty, value); }

    public Thickness TitleMargin { get => (Thickness)GetValue(TitleMarginProperty); set => SetValue(TitleMarginProperty, value); }

    public string TitleText { get => (string)GetValue(TitleTextProperty); set => SetValue(TitleTextProperty, value); }

    public string SubTitleText { get => (string)GetValue(SubTitleTextProperty); set => SetValue(SubTitleTextProperty, value); }

    public UpdatePageBody()
    {
        var logo = new Image { Source = "app_logo.png", HorizontalOptions = LayoutOptions.Start, HeightRequest = 200 };
        // The source is this view and not the inherited binding context, which belongs to the
        // page.
        logo.SetBinding(MarginProperty, new Binding(nameof(LogoMargin), source: this));
        var title = new Label { FontSize = 28, FontAttributes = FontAttributes.Bold, Margin = new Thickness(30, 0) };
        title.SetBinding(Label.TextProperty, new Binding(nameof(TitleText), source: this));
        // The title already has a fixed 30 horizontal margin. TitleMargin goes on this wrapper
        // instead, so it adds to that inset rather than replacing it.
        var titleBox = new ContentView { Content = title };
        titleBox.SetBinding(MarginProperty, new Binding(nameof(TitleMargin), source: this));
        var subTitle = new Label { FontSize = 17, Margin = new Thickness(30, 0) };
        subTitle.SetBinding(Label.TextProperty, new Binding(nameof(SubTitleText), source: this));
        Content = new VerticalStackLayout { Children = { logo, titleBox, subTitle } };
    }
}
