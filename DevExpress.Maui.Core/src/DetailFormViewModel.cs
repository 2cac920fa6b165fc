/*
 * Read-only detail view model that opens an edit form through the owner and exposes unbound data
 * supplied to it. A DetailEditFormViewModel that has it as parent calls ReloadItem after saving an
 * existing item and SetDeletedFromOutside after a delete. Once the item is deleted, EditCommand
 * can no longer execute.
 */
using System.Dynamic;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core
{
    public class DetailFormViewModel : DetailFormViewModelBase
    {
        #region fields
        protected ExpandoObject unboundData;
        #endregion
        #region properties
        public ExpandoObject UnboundData { 
            get => unboundData;
            private set
            {
                SetPropertyHelper.Set(ref unboundData, value, () => OnPropertyChanged(nameof(UnboundData)));
            }
        }
        #endregion
        #region commands
        public Command<bool?> EditCommand { get; }
        #endregion
        public DetailFormViewModel(object item, object context = null) : base(item, context)
        {
            // Edit and CanEdit take bool? to match the Command<bool?> parameter; Edit treats a
            // null as false.
            EditCommand = new Command<bool?>(Edit, CanEdit);
        }
        #region virtual methods
        public virtual void Edit(bool? animated = false)
        {
            detailFormOwner.ShowEditForm(animated ?? false, this);
        }
        public virtual bool CanEdit(bool? animate = false) => !IsDeleted;
        #endregion
        #region protected methods
        protected internal virtual void ReloadItem(object newItem)
        {
            // If the edited object is the same reference, assigning Item would not register as a
            // change, so Item is announced directly to make bindings re-read its fields.
            if(newItem == item)
            {
                OnPropertyChanged(nameof(Item));
                return;
            }
            Item = newItem;
        }
        /// <summary>
        /// Called by an edit form's OnDeleted when the item is deleted from the edit form.
        /// </summary>
        protected internal virtual void SetDeletedFromOutside() { IsDeleted = true; }
        protected override void OnDeleted()
        {
            base.OnDeleted();
            // Makes EditCommand re-query CanEdit, which is false once IsDeleted is set.
            EditCommand.ChangeCanExecute();
        }
        protected override void OnSetUnboundData(ExpandoObject unboundData)
        {
            // The only place UnboundData is assigned, since its setter is private.
            UnboundData = unboundData;
        }
        #endregion
    }
}
