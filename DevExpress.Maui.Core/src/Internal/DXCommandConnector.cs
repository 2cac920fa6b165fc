/*
 * Wraps an ICommand so a control can ask whether it may run and then execute it. Setting Command
 * or CommandParameter, or the command raising its own CanExecuteChanged, recomputes CanExecute
 * with a null caller parameter. Updates to CanExecute go to the CanExecuteChanged event, which the
 * constructor subscribes with the callback it is given.
 */
using System;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Core.Internal {
    public class DXCommandConnector {
        ICommand command;
        object commandParameter;

        public ICommand Command {
            get { return command; }
            set { SetPropertyHelper.Set(ref command, value, OnCommandChanged); }
        }
        public object CommandParameter {
            get { return commandParameter; }
            set { SetPropertyHelper.Set(ref commandParameter, value, OnCommandParameterChanged); }
        }
        public bool CanExecute {
            get { return canExecute; }
            private set { SetPropertyHelper.Set(ref canExecute, value, OnCanExecuteChanged); }
        }
        public event Action CanExecuteChanged;

        /// <summary>
        /// Starts as true, so a connector with no command counts as executable before any update
        /// runs.
        /// </summary>
        bool canExecute = true;

        public DXCommandConnector(Action canExecuteChanged) {
            CanExecuteChanged += canExecuteChanged;
        }

        /// <summary>
        /// With no command the result is true. Otherwise a non-null CommandParameter wins over the
        /// caller's value: CommandParameter 5 with parameter 7 asks CanExecute(5), while
        /// CommandParameter null with parameter 7 asks CanExecute(7).
        /// </summary>
        public void UpdateCanExecute(object parameter) {
            if(Command == null) {
                CanExecute = true;
                return;
            }
            CanExecute = Command.CanExecute(CommandParameter ?? parameter);
        }
        /// <summary>
        /// By default CanExecute is refreshed first, so a stale true cannot run a command that has
        /// since become disabled. Passing false reuses the last computed state. Execute gets the
        /// same parameter choice as CanExecute.
        /// </summary>
        public void Execute(object parameter, bool updateCanExecute = true) {
            if(updateCanExecute)
                UpdateCanExecute(parameter);
            if(CanExecute)
                Command?.Execute(CommandParameter ?? parameter);
        }

        void OnCanExecuteChanged() {
            CanExecuteChanged?.Invoke();
        }
        /// <summary>
        /// Moves the handler from the old command to the new one, so only the current command's
        /// notifications trigger updates, then re-evaluates for the new command.
        /// </summary>
        void OnCommandChanged(ICommand oldValue, ICommand newValue) {
            if(oldValue != null)
                oldValue.CanExecuteChanged -= OnCommandCanExecuteChanged;
            if(newValue != null)
                newValue.CanExecuteChanged += OnCommandCanExecuteChanged;
            UpdateCanExecute(null);
        }
        void OnCommandParameterChanged() {
            UpdateCanExecute(null);
        }
        void OnCommandCanExecuteChanged(object sender, EventArgs e) {
            UpdateCanExecute(null);
        }
    }
}
