/*
 * MAUI handler that creates the iOS grid view for a DataGridView and copies the virtual view's
 * settings onto it, once at creation and again on each UpdateNativeView call; it also hands out a
 * cache object stored on the grid itself.
 */
using System;
using DevExpress.iOS.Grid;
using DevExpress.Maui.DataGrid.iOS.Internal;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using UIKit;

namespace DevExpress.Maui.DataGrid.Internal {
	public class DataGridViewHandler : ViewHandler<DataGridView, MivaFenView> {
		public DataGridViewHandler() : base(GridViewMapper) {
		}
		protected override MivaFenView CreatePlatformView() {
			var view = new MivaFenView();
			DevExpress.Maui.DataGrid.iOS.Internal.SettingsFactory.UpdateSettings(VirtualView, view);
			return view;
		}
		internal void UpdateNativeView() {
			// Returns without work if the native view does not exist yet or its handle is zero.
			if (PlatformView is null || PlatformView.Handle == IntPtr.Zero)
				return;
			DevExpress.Maui.DataGrid.iOS.Internal.SettingsFactory.UpdateSettings(VirtualView, (MivaFenView)PlatformView);
		}
		internal static FreeTemplatedViewsCache GetFreeTemplatedViewsCache(DataGridView dataGridView) {
			// Created on the first call and kept on the grid, so later calls for that grid share
			// it.
			if(dataGridView.FreeTemplatedViewsCache == null)
				dataGridView.FreeTemplatedViewsCache = new FreeTemplatedViewsCache();
			return (FreeTemplatedViewsCache)dataGridView.FreeTemplatedViewsCache;
		}
		protected static readonly PropertyMapper<DataGridView, DataGridViewHandler> GridViewMapper = new PropertyMapper<DataGridView, DataGridViewHandler>(ViewMapper);
	}
}
