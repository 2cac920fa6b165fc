/*
 * Attaches a page to the nearest Page or Application ancestor of a host element, hands over the
 * host's binding context, and finds the first binding context set along an element's parent chain.
 */
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Controls.Internal {
    public static class PageHelper {
        public static void SetPageParent(Page page, Element tabView) {
            var parentCandidate = tabView;
            // If the walk reaches the root without finding a Page or Application, the page's
            // Parent is left unchanged.
            while(parentCandidate != null && !(parentCandidate is Page) && !(parentCandidate is Application)) {
                parentCandidate = parentCandidate.Parent;
            }
            if(parentCandidate != null && (parentCandidate is Page || parentCandidate is Application)) {
                page.Parent = parentCandidate;
            }
            // A binding context already set on the page is kept.
            if(page.BindingContext == null)
                page.BindingContext = tabView.BindingContext;
        }
        public static object FindBindingContext(Element element) {
            while(element != null && element.BindingContext == null)
                element = element.Parent;
            return element?.BindingContext;
        }
    }
}
