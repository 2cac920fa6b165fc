/*
 * Supplies the binding objects and the folder item template for the team messages page; each
 * binding resolves its path against the binding context of whichever element it is set on. The
 * folder template renders each folder as a centred label whose colour follows its selection flag
 * through a looked-up converter.
 */
using System.Runtime.CompilerServices;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Controls;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.Controls;

namespace LanvaNix.Features;

public partial class TeamMessagesPage
{
    #region Bindings

    static BindingBase TeamNameBinding() => new Binding("Team.Name");

    static BindingBase BodyTextBinding() => new Binding(nameof(TeamMessagesViewModel.NoMessagesCopy));

    static BindingBase DefaultMessagesBinding() => new Binding("ImageResourceManager.TeamMessages");

    /// <summary>
    /// Same path as the body text binding, but pinned to one-way updates.
    /// </summary>
    static BindingBase BodyText2Binding() => new Binding(nameof(TeamMessagesViewModel.NoMessagesCopy), BindingMode.OneWay);

    static BindingBase FolderNamesBinding() => new Binding(nameof(TeamMessagesViewModel.TeamMessageFolderViewItem));

    static BindingBase FolderIndexBinding() => new Binding(nameof(TeamMessagesViewModel.SelectedTabIndex));

    static BindingBase ActionsBinding() => new Binding(nameof(TeamMessagesViewModel.TabBarItems));

    #endregion

    #region Folder template

    DataTemplate CreateFolderTemplate() => new DataTemplate(() =>
    {
        var label = new Label
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        label.SetBinding(Label.TextProperty, new Binding(nameof(TeamMessageFolderViewItem.FolderName)));
        // When no converter is found, the binding gets null and passes the raw flag through
        // unchanged.
        label.SetBinding(Label.TextColorProperty,
            new Binding(nameof(TeamMessageFolderViewItem.IsSelected), converter: FindConverter("isSelectedToColorConverter")));

        var root = new Grid();
        root.Children.Add(label);
        return root;
    });

    IValueConverter FindConverter(string key)
    {
        object value = null;
        // Page resources win; the application's resources are searched only on a miss, and are
        // skipped if there is no current application.
        if (!Resources.TryGetValue(key, out value))
            Application.Current?.Resources.TryGetValue(key, out value);
        // A resource that exists but is not a converter also yields null.
        return value as IValueConverter;
    }

    #endregion
}
