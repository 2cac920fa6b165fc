/*
 * Toggle cell whose tap flips Active when Enable is true and then reports the new value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericRadioButtonViewItem : GenericViewItem
{
    [ObservableProperty] private bool active;

    public bool Enable { get; set; } = true;

    public Action<bool> ValueChangedAction { get; set; }

    /// <summary>
    /// Active flips first, the callback gets the new value, and only then does the base run
    /// TapCommand; when disabled nothing runs.
    /// </summary>
    protected override void GenericAction()
    {
        if (Enable)
        {
            Active = !Active;
            ValueChangedAction?.Invoke(Active);
            base.GenericAction();
        }
    }
}
