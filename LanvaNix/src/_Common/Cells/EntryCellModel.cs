/*
 * Holds bindable state for a text entry cell; the toolkit generates a change-notifying property
 * for each marked field and a ShowHidePasswordCommand from the toggle method.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;
using Keyboard = Microsoft.Maui.Keyboard;
using ReturnType = Microsoft.Maui.ReturnType;

namespace LanvaNix._Common.Cells;

public partial class EntryCellModel : ViewItem
{
    /// <summary>
    /// A plain auto-property that raises no change notification, so changing it after binding does
    /// not refresh the view.
    /// </summary>
    public virtual string EntryCellTitle { get; set; }

    [ObservableProperty]
    private string entryCellText;

    [ObservableProperty]
    private Keyboard keyBoardType;

    [ObservableProperty]
    private ReturnType returnType;

    [ObservableProperty]
    private bool showError;

    [ObservableProperty]
    private bool isPasswordHidden;

    [ObservableProperty]
    private string errorMessage;

    [ObservableProperty]
    private ICommand returnTypeCommand;

    public virtual bool IsPassword { get; set; }

    [RelayCommand]
    protected virtual void ShowHidePassword()
    {
        // Each call flips the flag, so two calls restore the original state.
        IsPasswordHidden = !IsPasswordHidden;
    }
    
    public EntryCellModel()
    {
        // Defaults are set here explicitly rather than left to the generated properties.
        KeyBoardType = Keyboard.Default;
        ReturnType = ReturnType.Default;
    }
}
