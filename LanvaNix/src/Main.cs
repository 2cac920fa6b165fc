/*
 * Builds the app's Blazor router in code. The Router scans this assembly for routable components.
 * A matched route renders through RouteView with MainLayout as its default layout, and focus then
 * moves to the first h1. An unmatched route renders an alert message inside MainLayout.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace LanvaNix;

public class Main : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        RenderFragment<RouteData> found = routeData => content =>
        {
            // Sequence numbers are fixed per call site. The Router uses 0–2 and 10, the found
            // fragment uses 3–9, and the not-found fragment uses 11–14, so no two positions share
            // a number.
            content.OpenComponent<RouteView>(3);
            content.AddComponentParameter(4, nameof(RouteView.RouteData), routeData);
            content.AddComponentParameter(5, nameof(RouteView.DefaultLayout), typeof(LanvaNix.Shared.MainLayout));
            content.CloseComponent();
            content.AddMarkupContent(6, "\n        ");
            content.OpenComponent<FocusOnNavigate>(7);
            content.AddComponentParameter(8, nameof(FocusOnNavigate.RouteData), routeData);
            content.AddComponentParameter(9, nameof(FocusOnNavigate.Selector), "h1");
            content.CloseComponent();
        };

        RenderFragment notFound = content =>
        {
            content.OpenComponent<LayoutView>(11);
            content.AddComponentParameter(12, nameof(LayoutView.Layout), typeof(LanvaNix.Shared.MainLayout));
            // ChildContent is passed as a cast RenderFragment, which nests the alert markup inside
            // the layout.
            content.AddAttribute(13, nameof(LayoutView.ChildContent), (RenderFragment)(child =>
            {
                child.AddMarkupContent(14, "<p role=\"alert\">Sorry, there's nothing at this address.</p>");
            }));
            content.CloseComponent();
        };

        builder.OpenComponent<Router>(0);
        builder.AddComponentParameter(1, nameof(Router.AppAssembly), typeof(Main).Assembly);
        builder.AddAttribute(2, nameof(Router.Found), found);
        builder.AddAttribute(10, nameof(Router.NotFound), notFound);
        builder.CloseComponent();
    }
}
