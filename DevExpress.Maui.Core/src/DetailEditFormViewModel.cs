/*
 * Edit-form view model that saves its item through the form owner and passes the outcome on to the
 * parent view model, which OnSetParentViewModel stores. After a successful save of an existing
 * item, a parent DetailFormViewModel reloads the item, and the form closes if CloseOnSave is true.
 * Deleting disables saving and marks a parent detail form as deleted. If the parent closes on
 * delete, closing this form closes the parent too.
 */
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core
{
    public class DetailEditFormViewModel : DetailFormViewModelBase
    {
        #region fields
        protected bool isSaved = false;
        protected bool closeOnSave = true;
        /// <summary>
        /// Set only by OnDeleted, when the parent's CloseOnDelete is true; Close reads it to decide
        /// whether to close the parent as well.
        /// </summary>
        protected bool closeParentFormOnClosing = false;
        #endregion
        #region properties
        protected object ParentViewModel { get; set; }
        public bool IsNew { get; }
        public bool CloseOnSave
        {
            get { return closeOnSave; }
            set
            {
                SetPropertyHelper.Set(ref closeOnSave, value, () =>
                {
                    OnPropertyChanged(nameof(CloseOnSave));
                });
            }
        }
        public bool IsSaved
        {
            get
            {
                return isSaved;
            }
            protected set
            {
                // OnSaved runs before the change notification, so SaveCommand re-queries CanSave,
                // which turns false once IsSaved is true.
                SetPropertyHelper.Set(ref isSaved, value, () =>
                {
                    if(value)
                        OnSaved();
                    OnPropertyChanged(nameof(IsSaved));
                });
            }
        }
        #endregion
        #region commands
        public Command SaveCommand { get; }
        #endregion
        public DetailEditFormViewModel(object item, bool isNew, object context = null) : base(item, context)
        {
            IsNew = isNew;
            // CanSave is the can-execute predicate; OnSaved and OnDeleted call ChangeCanExecute so
            // the command re-reads it.
            SaveCommand = new Command(() => { Save(); }, () => CanSave());
        }
        #region public
        public virtual bool Save()
        {
            // The owner performs the save; IsNew tells it whether the item is being added or
            // updated.
            var success = detailFormOwner.Save(Item, Context, IsNew);
            IsSaved = success;
            // Only an existing item is reloaded into the parent; a new item has no earlier
            // instance shown there.
            if(IsSaved && !IsNew)
            {
                var viewModelBase = ParentViewModel as DetailFormViewModel;
                if(viewModelBase != null) viewModelBase.ReloadItem(Item);
            }
            if(CloseOnSave && success) Close();
            return success;
        }
        /// <summary>
        /// Both flags only ever disable saving, so a form saves at most once and never after
        /// deletion.
        /// </summary>
        public virtual bool CanSave() => !IsDeleted && !IsSaved;
        public override void Close()
        {
            // This form closes before the parent does.
            base.Close();
            if(closeParentFormOnClosing)
            {
                var parentrVM = ParentViewModel as DetailFormViewModelBase;
                if(parentrVM != null) parentrVM.Close();
            }
        }
        protected override void OnDeleted()
        {
            base.OnDeleted();
            SaveCommand.ChangeCanExecute();
            // The parent comes from OnSetParentViewModel and may be null or of another type, so
            // each use is type-checked.
            var parentVM = ParentViewModel as DetailFormViewModelBase;
            if (parentVM != null)
            {
                var detailFormVM = parentVM as DetailFormViewModel;
                if(detailFormVM != null) detailFormVM.SetDeletedFromOutside();
                // Closing is deferred: the parent closes only when this form's Close runs.
                if(parentVM.CloseOnDelete) closeParentFormOnClosing = true;
            }
        }
        protected virtual void OnSaved()
        {
            SaveCommand.ChangeCanExecute();
        }
        protected override void OnSetParentViewModel(DetailFormViewModelBase parentViewModel)
        {
            ParentViewModel = parentViewModel;
        }
        #endregion
    }
}
