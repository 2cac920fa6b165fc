/*
 * Implements IEditController so that a consumer holding that interface can forward icon taps and
 * editing completion to the editor, and can ask which icons have click handlers. Each Send* method
 * first raises the matching .NET event and then runs the bound command, so event subscribers and
 * command bindings both see every tap. IconClickedHandlerChanged is raised from the public
 * icon-event accessors, which tells listeners when to query the Has*Handler flags again.
 */
namespace DevExpress.Maui.Editors {
    using System;
    using System.ComponentModel;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Editors.Internal;

    partial class EditBase : IEditController {
        event EventHandler<IconClickedEventArgs> iconsClickedHandlerChanged;
        event EventHandler<IconPropertyChangedArgs> iconPropertyChanged;

        /// <summary>
        /// True when an EndIconClicked subscriber or an EndIconCommand is present. A bound command
        /// counts even if its CanExecute would return false.
        /// </summary>
        bool IEditController.HasEndIconClickedHandler { get { return endIconClicked != null || EndIconCommand != null; } }

        bool IEditController.HasStartIconClickedHandler { get { return startIconClicked != null || StartIconCommand != null; } }

        bool IEditController.HasErrorIconClickedHandler { get { return errorIconClicked != null || ErrorIconCommand != null; } }

        bool IEditController.HasClearIconClickedHandler { get { return clearIconClicked != null || ClearIconCommand != null; } }

        /// <summary>
        /// The explicit accessors store subscribers in the private field that
        /// RaiseIconClickedHandledChanged invokes whenever an icon event gains or loses a handler.
        /// </summary>
        event EventHandler<IconClickedEventArgs> IEditController.IconClickedHandlerChanged {
            add { iconsClickedHandlerChanged += value; }
            remove { iconsClickedHandlerChanged -= value; }
        }

        event EventHandler<IconPropertyChangedArgs> IEditController.IconPropertyChanged {
            add { iconPropertyChanged += value; }
            remove { iconPropertyChanged -= value; }
        }

        /// <summary>
        /// Handlers run before the command. The command runs only when it is non-null and
        /// CanExecute returns true.
        /// </summary>
        void IEditController.SendStartIconClicked() {
            if(startIconClicked != null) {
                startIconClicked(this, EventArgs.Empty);
            }
            ExecuteCommand(StartIconCommand, StartIconCommandParameter);
        }

        void IEditController.SendEndIconClicked() {
            if(endIconClicked != null) {
                endIconClicked(this, EventArgs.Empty);
            }
            ExecuteCommand(EndIconCommand, EndIconCommandParameter);
        }

        void IEditController.SendErrorIconClicked() {
            if(errorIconClicked != null) {
                errorIconClicked(this, EventArgs.Empty);
            }
            ExecuteCommand(ErrorIconCommand, ErrorIconCommandParameter);
        }

        /// <summary>
        /// Returns whether any ClearIconClicked handler set Handled. The command runs either way
        /// and cannot change the result. Example: if a handler sets Handled to true and
        /// ClearIconCommand is bound, the command executes and the method returns true; with no
        /// handler it returns false.
        /// </summary>
        bool IEditController.SendClearIconClicked() {
            var e = new HandledEventArgs();
            if(clearIconClicked != null) {
                clearIconClicked(this, e);
            }
            ExecuteCommand(ClearIconCommand, ClearIconCommandParameter);
            return e.Handled;
        }

        /// <summary>
        /// Raises Completed, then runs ReturnCommand with ReturnCommandParameter under the same
        /// null and CanExecute checks.
        /// </summary>
        void IEditController.SendCompleted() {
            if(Completed != null) {
                Completed(this, EventArgs.Empty);
            }
            ExecuteCommand(ReturnCommand, ReturnCommandParameter);
        }
    }
}
