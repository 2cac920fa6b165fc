/*
 * Cell model pairing an observable avatar with back and edit commands, plus label and edit-pill
 * settings other than the avatar, which raise no change notifications.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;

namespace LanvaNix._Common.Cells;

public partial class AvatarNavigationModel : BaseCellModel
{
    /// <summary>
    /// The toolkit generates a public Avatar property that raises change notifications, so the
    /// class must stay partial.
    /// </summary>
    [ObservableProperty] 
    Avatar _avatar;
    
    public virtual ICommand NavigateToBackCommand { get; set; }
    public virtual ICommand EditCommand { get; set; }
    public virtual string SubLabel { get; set; }
    public virtual bool IsEditVisible { get; set; }

    public virtual string EditPillText { get; set; } = Resources.Strings.AppRes.Edit;
}
