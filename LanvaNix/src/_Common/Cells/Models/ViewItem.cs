/*
 * Observable base of list items, exposing a Command, built on first read, that forwards a tap to
 * TapCommand with the item as parameter.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public class ViewItem : ObservableObject
{
    private Command _command;
    
    public ICommand Command => _command ??= new Command(GenericAction);

    public ICommand TapCommand { get; set; }

    protected virtual void GenericAction()
    {
        // Runs only when TapCommand is set and its CanExecute for this item is true; a null
        // TapCommand is skipped.
        if (TapCommand?.CanExecute(this)??false)
        {
            TapCommand.Execute(this);
        }
    }
}
