/*
 * Replaces the toolbar item's Clicked event with one kept in a weak event, so subscribers are not
 * held alive by the item; each base click is re-raised to them.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using System;

namespace DevExpress.Maui.Core.Internal {
	public class DXToolbarItem : ToolbarItem {
		WeakEvent<EventHandler, EventArgs> clickedWeakEvent = new WeakEvent<EventHandler, EventArgs>(3);
		public DXToolbarItem() {
			base.Clicked += OnBaseClicked;
		}
		public event EventHandler Clicked { add { clickedWeakEvent.Add(value); } remove { clickedWeakEvent.Remove(value); } }
		void OnBaseClicked(object sender, EventArgs e) {
			clickedWeakEvent.Raise(sender, e);
		}
	}
}
