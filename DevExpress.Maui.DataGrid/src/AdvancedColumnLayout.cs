/*
 * Keeps the column and row definitions for a grid column layout and raises LayoutChanged whenever
 * that layout may have changed. Both collections are created on first read and wired to the same
 * change handler. A LayoutChanged event fires when items are added or removed, or when a column's
 * Width or a row's Height changes. The layout's BindingContext is passed on to both collections.
 */
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System;

namespace DevExpress.Maui.DataGrid {
    public class AdvancedColumnLayout : BindableObject {
        LayoutItemCollection<ColumnDefinition> columnDefinitions;
        LayoutItemCollection<RowDefinition> rowDefinitions;
        /// <summary>
        /// The collection and its handlers are set up once, on first read, so every later change to
        /// it is seen. Reading this property is enough to create it.
        /// </summary>
        public ObservableCollection<ColumnDefinition> ColumnDefinitions {
            get {
                if (columnDefinitions == null) {
                    columnDefinitions = new LayoutItemCollection<ColumnDefinition>();
                    columnDefinitions.CollectionChanged += OnItemDefinitionsCollectionChanged;
                    columnDefinitions.ItemPropertyChanged += OnColumnDefinitionPropertyChanged;
                }

                return columnDefinitions;
            }
        }

        public ObservableCollection<RowDefinition> RowDefinitions {
            get {
                if (rowDefinitions == null) {
                    rowDefinitions = new LayoutItemCollection<RowDefinition>();
                    rowDefinitions.CollectionChanged += OnItemDefinitionsCollectionChanged;
                    rowDefinitions.ItemPropertyChanged += OnRowDefinitionPropertyChanged;
                }

                return rowDefinitions;
            }
        }

        /// <summary>
        /// This goes through the properties, not the fields, so both collections are created if
        /// still missing. That way the casts always succeed and each collection gets the new
        /// context.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            ((LayoutItemCollection<ColumnDefinition>)ColumnDefinitions).BindingContext = BindingContext;
            ((LayoutItemCollection<RowDefinition>)RowDefinitions).BindingContext = BindingContext;
        }

        public event EventHandler LayoutChanged;
        protected internal virtual void RaiseChanged() {
            LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnItemDefinitionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            RaiseChanged();
        }

        /// <summary>
        /// Only a Width change counts as a layout change here. Changes to other ColumnDefinition
        /// properties do not raise LayoutChanged.
        /// </summary>
        void OnColumnDefinitionPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(ColumnDefinition.Width))
                RaiseChanged();
        }

        void OnRowDefinitionPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(RowDefinition.Height))
                RaiseChanged();
        }
    }
}
