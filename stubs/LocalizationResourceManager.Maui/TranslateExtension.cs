// Stand-in for LocalizationResourceManager.Maui.TranslateExtension (LocalizationResourceManager.Maui): the
// XAML {Translate Key}, a one-way binding to the key's string that follows culture changes.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LocalizationResourceManager.Maui;

[ContentProperty(nameof(Text))]
[AcceptEmptyServiceProvider]
public class TranslateExtension : IMarkupExtension<BindingBase>
{
    /// <summary>The name of the string.</summary>
    public string Text { get; set; } = string.Empty;

    public string? StringFormat { get; set; }

    public BindingBase ProvideValue(IServiceProvider serviceProvider) =>
        new Binding($"[{Text}]", BindingMode.OneWay, source: LocalizationResourceManager.Instance, stringFormat: StringFormat);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
