/*
 * Shows a drop-down item's display text in a label and recomputes it whenever the assigned item
 * formatter reports that its member name changed.
 */
using System;
using DevExpress.Data.Utils;

namespace DevExpress.Maui.Editors.Internal {
    public partial class DropDownItemView : DropDownItemViewBase {
        public DropDownItemView() {
            InitializeComponent();
        }
        void OnItemFormatterMemberNameChanged() {
            label.Text = DisplayNameConverter.Convert(BindingContext, this);
        }
        protected override void OnItemFormatterChanged(object newValue) {
            // Only an ItemFormatter value gets subscribed. The handler receives this view as its
            // first argument and carries a callback that removes it from MemberNameChanged.
            if(newValue is ItemFormatter fmt)
                fmt.MemberNameChanged += new WeakEventHandler<DropDownItemView, EventArgs, EventHandler>(this, static (x, _, _) => x.OnItemFormatterMemberNameChanged(), static (wh, x) => ((ItemFormatter)x).MemberNameChanged -= wh.Handler, static wh => wh.OnEvent).Handler;
        }
    }
}
