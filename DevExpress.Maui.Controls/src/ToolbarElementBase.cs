/*
 * Builds a toolbar element's view lazily on the first GetView call and runs InitView once on it,
 * which by default makes the element the view's binding context.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    public abstract class ToolbarElementBase : DXElementBase {

        protected abstract View CreateView();
        protected internal View View { get; private set; }
        protected internal View GetView() {
            if(View == null) {
                View = CreateView();
                InitView();
            }
            return View;
        }
        /// <summary>
        /// Runs only after View has been assigned, so overrides can use View; the subclass in this
        /// document calls base first.
        /// </summary>
        protected virtual void InitView() {
            View.BindingContext = this;
        }
    }
}
