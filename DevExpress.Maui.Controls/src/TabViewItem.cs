/*
 * A tab item whose content, header text and header icon are bindable properties, with Content
 * serving as the XAML content property. While the item is connected and its parent is a TabView, a
 * change of Content swaps views in that TabView's visual children. The previous view, tracked in
 * oldContent, is removed and the new one is added. ConnectContent must run first; until then,
 * content and parent changes are ignored and oldContent stays null.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.Core.Internal;
using System.Reflection;

namespace DevExpress.Maui.Controls;
[ContentProperty(nameof(Content))]
public class TabViewItem : TabItem, IVisualTreeElement {
	/// <summary>
	/// Collects the names of the public static BindableProperty fields declared on TabItem, read
	/// once by reflection into a list.
	/// </summary>
	internal static readonly IEnumerable<string> AppearancePropertyNames =
	typeof(TabItem)
		.GetFields(BindingFlags.Public | BindingFlags.Static)
		.Where(x => x.FieldType == typeof(BindableProperty))
		.Select(x => ((BindableProperty)x.GetValue(null)!).PropertyName).ToList();

	public static readonly BindableProperty ContentProperty = BindingUtils.Instance.CreateBindableProperty<TabViewItem, View?>(nameof(Content), null,
		defaultBindingMode: BindingMode.OneWay);

	public static readonly BindableProperty HeaderTextProperty = BindingUtils.Instance.CreateBindableProperty<TabViewItem, string?>(nameof(HeaderText),
		null, defaultBindingMode: BindingMode.OneWay);
	public static readonly BindableProperty HeaderIconProperty = BindingUtils.Instance.CreateBindableProperty<TabViewItem, ImageSource?>(nameof(HeaderIcon),
		null, defaultBindingMode: BindingMode.OneWay);
	View? oldContent;
	bool isConnected;

	internal static void Init() { }

	public string? HeaderText { get => (string?)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
	[System.ComponentModel.TypeConverter(typeof(ImageSourceConverter))]
	public ImageSource? HeaderIcon { get => (ImageSource?)GetValue(HeaderIconProperty); set => SetValue(HeaderIconProperty, value); }
	public View? Content { get => (View?)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
	/// <summary>
	/// This runs after the new Content is stored, so Content already returns the new view while
	/// oldContent still holds the previous one.
	/// </summary>
	protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null) {
		if(propertyName == nameof(Content))
			OnContentChanged(oldContent, Content);
		base.OnPropertyChanged(propertyName);
	}
	void OnContentChanged(View? oldView, View? newView) {
		// Before connection, nothing is tracked, so the first connected call starts from the view
		// passed in.
		if(!isConnected) return;
		// If the parent isn't a TabView, no views move, but oldContent still advances to the new
		// view.
		if(Parent is TabView tv) {
			tv.RemoveVisualChild(oldView);
			tv.AddVisualChild(newView);
		}
		// Remembered so the next change knows which view to remove.
		oldContent = newView;
	}
	internal void ConnectContent() {
		// Guards against repeat calls, which would add the content a second time.
		if(isConnected) return;
		isConnected = true;
		OnContentChanged(null, Content);
	}
	internal override VisualElement? GetContent() {
		return Content;
	}
	internal override string? GetHeaderText() {
		return HeaderText;
	}
	internal override ImageSource? GetHeaderIcon() {
		return HeaderIcon;
	}
	protected override void OnParentChanged() {
		base.OnParentChanged();
		// Passing Content as both the old and the new view removes and re-adds the same view on
		// the new parent when that parent is a TabView.
		OnContentChanged(Content, Content);
	}
}
