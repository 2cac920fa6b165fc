/*
 * Keeps a pool of DXViewContainer objects for each DataTemplate so item views can be reused
 * instead of created again. RecycleView removes a container's element from the connector's visual
 * children and puts the container into its template's list. GetView takes the most recently
 * recycled container for the template, or builds a new one from the template, then sets its
 * binding context and adds its element back to the visual children. A container's element is
 * attached to the connector while it is handed out and detached while it sits in the pool.
 */
#nullable enable
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors.Internal {
  public class DXViewContainerRecycler {
    public DXViewContainerRecycler(DXChildrenConnector connector) {
      this.Connector = connector;
      FreeItemViewContainersCache = new Dictionary<DataTemplate, List<DXViewContainer>>();
    }
    DXChildrenConnector Connector { get; }
    /// <summary>
    /// Keys are DataTemplate instances, and each list is used as a stack.
    /// </summary>
    Dictionary<DataTemplate, List<DXViewContainer>> FreeItemViewContainersCache { get; }
    public void RecycleView(DXViewContainer view){
      // The first time a template is recycled, an empty list is created for it.
      if(!FreeItemViewContainersCache.TryGetValue(view.Template, out List<DXViewContainer>? list)) {
          list = new List<DXViewContainer>();
          FreeItemViewContainersCache.Add(view.Template, list);
      }
      Connector.VisualChildren.Remove(view.Element);
      list.Add(view);
    }
    public DXViewContainer GetView(DataTemplate template, object? bindingContext, Func<VisualElement, VisualElement>? prepareNewElement = null) {
      DXViewContainer? container = null;
      // Taking the last entry keeps removal cheap; with [A, B, C] pooled, C is returned and [A, B]
      // remains.
      if(FreeItemViewContainersCache.TryGetValue(template, out List<DXViewContainer>? items) && items.Count > 0) {
        int lastIndex = items.Count - 1;
        var result = items[lastIndex];
        items.RemoveAt(lastIndex);
        container = result;
      }
      var view = container?.Element;
      // The element is null only when no pooled container was found.
      if(view == null) {
        // The cast throws if the template content is not a VisualElement.
        view = (VisualElement)template.CreateContent();
        if(prepareNewElement != null)
          view = prepareNewElement(view);
        view.BindingContext = bindingContext;
        container = new DXViewContainer(view, template);
      }
      else view.BindingContext = bindingContext;
      // Both the reused and the new path attach the element to the connector here.
      Connector.VisualChildren.Add(container.Element);
      return container;
    }
  }
}
