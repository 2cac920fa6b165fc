/*
 * XAML-compiled drop-down view that shows text for its BindingContext in a label. When an
 * ItemFormatter is assigned, it subscribes weakly to the formatter's MemberNameChanged and
 * rebuilds the label text through DisplayNameConverter each time the member name changes.
 */
using System;
using System.Text;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.Core.Internal;
using DevExpress.Data.Utils;
namespace DevExpress.Maui.Editors.Internal {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DropDownSelectedItemView : DropDownItemViewBase {
        public DropDownSelectedItemView() {
            InitializeComponent();
        }
        /// <summary>
        /// The text is recomputed from the current BindingContext, so it follows both context and
        /// member-name changes.
        /// </summary>
        void OnItemFormatterMemberNameChanged() {
            this.label.Text = (string)DisplayNameConverter.Convert(BindingContext, this);
        }
        /// <summary>
        /// Values that are not an ItemFormatter, including null, are ignored.
        /// </summary>
        protected override void OnItemFormatterChanged(object newValue) {
            ItemFormatter itemFormatter = newValue as ItemFormatter;
            if(itemFormatter != null) {
                // The weak handler means the formatter does not keep this view alive; the removal
                // lambda tells it how to detach itself from the formatter.
                itemFormatter.MemberNameChanged += new WeakEventHandler<DropDownSelectedItemView, EventArgs, EventHandler>(this, (x, _, _) => {
                    x.OnItemFormatterMemberNameChanged();
                }, (wh, x) => ((ItemFormatter)x).MemberNameChanged -= wh.Handler, wh => wh.OnEvent).Handler;
            }
        }
    }
}
