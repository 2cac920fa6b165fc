/*
 * Defines one swipe button for grid rows: two-way bindable caption, look, image, command and
 * template properties, plus a Tap event. ExecuteDelegate and CanExecuteDelegate take a visible row
 * index, and GetTapArgs turns it into a row handle and row item through the Parent grid. The
 * Command and the Tap handlers then receive that result. Changes to the visual properties call
 * back into the parent grid so it refreshes its native swipe buttons.
 */
using System;
using System.Windows.Input;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataGrid {
	public class GridSwipeItem : VisualElement, IAppearanceOwner {
		/// <summary>
		/// Only the seven look-related properties register OnAppearanceChanged: background, font
		/// color, width, font family, font size, font attributes and text decorations. Changing
		/// Caption, Image, Command or Template does not trigger a native refresh.
		/// </summary>
		public readonly static BindableProperty CaptionProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, string>(
			nameof(Caption), string.Empty, BindingMode.TwoWay);
		public readonly static BindableProperty BackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, Color>(
			nameof(BackgroundColor), DXColor.Default, BindingMode.TwoWay, null, OnAppearanceChanged);
		public readonly static BindableProperty FontColorProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, Color>(
			nameof(FontColor), DXColor.Default, BindingMode.TwoWay, null, OnAppearanceChanged);
		public readonly static BindableProperty WidthProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, double>(
			nameof(Width), 0d, BindingMode.TwoWay, null, OnAppearanceChanged);
		public readonly static BindableProperty FontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, string>(
			nameof(FontFamily), default(string), BindingMode.TwoWay, null, OnAppearanceChanged);
		public readonly static BindableProperty FontSizeProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, double>(
			nameof(FontSize), 0d, BindingMode.TwoWay, null, OnAppearanceChanged);
		public readonly static BindableProperty FontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, FontAttributes>(
			nameof(FontAttributes), FontAttributes.None, BindingMode.TwoWay, null, OnAppearanceChanged);
		public readonly static BindableProperty ImageProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, ImageSource>(
			nameof(Image), null, BindingMode.TwoWay);
		public readonly static BindableProperty CommandProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, ICommand>(
			nameof(Command), null, BindingMode.TwoWay);
		public readonly static BindableProperty TemplateProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, DataTemplate>(
			nameof(Template), null, BindingMode.TwoWay);
		public readonly static BindableProperty TextDecorationsProperty = BindingUtils.Instance.CreateBindableProperty<GridSwipeItem, TextDecorations>(
			nameof(TextDecorations), TextDecorations.None, BindingMode.TwoWay, null, OnAppearanceChanged);
		internal static void Init() { }
		/// <summary>
		/// Objects that are not a GridSwipeItem are ignored. Nothing is refreshed while the item
		/// has no Parent grid.
		/// </summary>
		static void OnAppearanceChanged(BindableObject obj, object oldValue, object newValue) {
			var swipeItem = obj as GridSwipeItem;
			swipeItem?.OnSwipeItemAppearanceChanged();
		}
		/// <summary>
		/// Runs the command first and then raises Tap, both for the same row. CanExecute and
		/// Execute get only the row item, while Tap handlers also get the row handle. A null
		/// Command goes straight to Tap, and a false CanExecute skips the command but still raises
		/// the event.
		/// </summary>
		static void ExecuteDelegateAction(GridSwipeItem swipeItem, int visibleRowIndex) {
			var tapArgs = swipeItem.GetTapArgs(visibleRowIndex);
			if(swipeItem.Command != null && swipeItem.Command.CanExecute(tapArgs.Item)) {
				swipeItem.Command.Execute(tapArgs.Item);
			}
			swipeItem.Tap?.Invoke(swipeItem, tapArgs);
		}
		public GridSwipeItem() {
			ActualAppearance = new SwipeItemActualAppearance(this);
			// ExecuteDelegateAction is static and receives the item as an argument, so the stored
			// delegate is not a closure over this; WeakAction binds it to this instance.
			ExecuteDelegate = new WeakAction<GridSwipeItem, int>(this, ExecuteDelegateAction).Invoke;
		}
		public TextDecorations TextDecorations {
			get => (TextDecorations)GetValue(TextDecorationsProperty);
			set => SetValue(TextDecorationsProperty, value);
		}
		public SwipeItemActualAppearance ActualAppearance { get; }
		public string Caption {
			get => (string)GetValue(CaptionProperty);
			set => SetValue(CaptionProperty, value);
		}
		public Color BackgroundColor {
			get => (Color)GetValue(BackgroundColorProperty);
			set => SetValue(BackgroundColorProperty, value);
		}
		public Color FontColor {
			get => (Color)GetValue(FontColorProperty);
			set => SetValue(FontColorProperty, value);
		}
		public double Width {
			get => (double)GetValue(WidthProperty);
			set => SetValue(WidthProperty, value);
		}
		public string FontFamily {
			get => (string)GetValue(FontFamilyProperty);
			set => SetValue(FontFamilyProperty, value);
		}
		[System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
		public double FontSize {
			get => (double)GetValue(FontSizeProperty);
			set => SetValue(FontSizeProperty, value);
		}
		public FontAttributes FontAttributes {
			get => (FontAttributes)GetValue(FontAttributesProperty);
			set => SetValue(FontAttributesProperty, value);
		}
		public ImageSource Image {
			get => (ImageSource)GetValue(ImageProperty);
			set => SetValue(ImageProperty, value);
		}
		/// <summary>
		/// Hides the base Parent behind a DataGridView-typed property. If base.Parent holds any
		/// other element type, the getter's cast throws.
		/// </summary>
		internal DataGridView Parent {
			get => (DataGridView)base.Parent;
			set => base.Parent = value;
		}
		public event EventHandler<SwipeItemTapEventArgs>? Tap;
		public ICommand? Command {
			get => (ICommand)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}
		public DataTemplate? Template {
			get => (DataTemplate)GetValue(TemplateProperty);
			set => SetValue(TemplateProperty, value);
		}
		internal SwipeButtonLocation Location { get; set; }
		/// <summary>
		/// Like ExecuteDelegate, this passes the row item to CanExecute,
		/// and it assumes Command is not null.
		/// </summary>
		internal Func<int, bool> CanExecuteDelegate { get => (visibleRowIndex) => Command!.CanExecute(GetTapArgs(visibleRowIndex).Item); }
		internal Action<int> ExecuteDelegate { get; }
		/// <summary>
		/// Without a Parent, the handle stays InvalidRowHandle and the item stays null. A handle
		/// below zero is kept in the arguments but yields a null item, so commands and Tap handlers
		/// must accept a null item.
		/// </summary>
		SwipeItemTapEventArgs GetTapArgs(int visibleRowIndex) {
			int rowHandle = DataGridView.InvalidRowHandle;
			object? item = null;
			if(Parent != null) {
				rowHandle = Parent.GetRowHandleByVisibleIndex(visibleRowIndex);
				if(rowHandle != DataGridView.InvalidRowHandle && rowHandle >= 0) {
					item = Parent.GetRowItem(rowHandle);
				}
			}
			return new SwipeItemTapEventArgs(rowHandle, item);
		}
		void OnSwipeItemAppearanceChanged() {
			Parent?.UpdateNativeSwipeItemsAppearance();
		}
		void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) { }
	}
}
