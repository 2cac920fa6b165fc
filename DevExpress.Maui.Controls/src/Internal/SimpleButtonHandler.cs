/*
 * Bridges a SimpleButton to a native DXButton on iOS. A property mapper sends each changed button
 * property to a Map method. That method reads the value, mostly from the element's resolved
 * ActualAppearance, converts it, and writes it to the native control or to one of its per-state
 * appearance objects (normal, focused, pressed, disabled). Icons load asynchronously and reach the
 * control through a callback. ConnectHandler adds the element's icon-change subscription and
 * DisconnectHandler removes it.
 */
using System;
using System.ComponentModel;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using UIButton = DevExpress.iOS.Editors.DXButton;
using UIColor = UIKit.UIColor;
using UIEdgeInsets = UIKit.UIEdgeInsets;
using UIImage = UIKit.UIImage;

namespace DevExpress.Maui.Controls.Internal {
    public class SimpleButtonHandler : DXViewHandler<SimpleButton, UIButton>, ISimpleButtonHandler {
        /// <summary>
        /// Built on DXViewMapper, so the base view mappings stay in effect. Each entry ignores the
        /// element argument and calls the handler's matching method, which rereads the current
        /// state itself.
        /// </summary>
        protected static readonly PropertyMapper<SimpleButton, ISimpleButtonHandler> SimpleButtonMapper = new PropertyMapper<SimpleButton, ISimpleButtonHandler>(DXViewMapper) {
            [nameof(SimpleButton.BackgroundColor)] = (handler, _) => handler.MapBackgroundColor(),
            [nameof(SimpleButton.DisabledBackgroundColor)] = (handler, _) => handler.MapDisabledBackgroundColor(),
            [nameof(SimpleButton.PressedBackgroundColor)] = (handler, _) => handler.MapPressedBackgroundColor(),
            [nameof(SimpleButton.TextColor)] = (handler, _) => handler.MapTextColor(),
            [nameof(SimpleButton.DisabledTextColor)] = (handler, _) => handler.MapDisabledTextColor(),
            [nameof(SimpleButton.PressedTextColor)] = (handler, _) => handler.MapPressedTextColor(),
            [nameof(SimpleButton.Padding)] = (handler, _) => handler.MapPadding(),
            [nameof(SimpleButton.BorderColor)] = (handler, _) => handler.MapBorderColor(),
            [nameof(SimpleButton.PressedBorderColor)] = (handler, _) => handler.MapPressedBorderColor(),
            [nameof(SimpleButton.DisabledBorderColor)] = (handler, _) => handler.MapDisabledBorderColor(),
            [nameof(SimpleButton.CornerRadius)] = (handler, _) => handler.MapCornerRadius(),
            [nameof(SimpleButton.BorderThickness)] = (handler, _) => handler.MapBorderThickness(),
            [nameof(SimpleButton.CornerMode)] = (handler, _) => handler.MapCornerMode(),
            [nameof(SimpleButton.Icon)] = (handler, _) => handler.MapIcon(),
            [nameof(SimpleButton.IconColor)] = (handler, _) => handler.MapIconColor(),
            [nameof(SimpleButton.PressedIconColor)] = (handler, _) => handler.MapPressedIconColor(),
            [nameof(SimpleButton.DisabledIconColor)] = (handler, _) => handler.MapDisabledIconColor(),
            [nameof(SimpleButton.IconIndent)] = (handler, _) => handler.MapIconIndent(),
            [nameof(SimpleButton.IconVisible)] = (handler, _) => handler.MapIconVisible(),
            [nameof(SimpleButton.IconHorizontalPosition)] = (handler, _) => handler.MapIconHorizontalPosition(),
            [nameof(SimpleButton.FontAttributes)] = (handler, _) => handler.MapFontAttributes(),
            [nameof(SimpleButton.FontFamily)] = (handler, _) => handler.MapFontFamily(),
            [nameof(SimpleButton.FontSize)] = (handler, _) => handler.MapFontSize(),
            [nameof(SimpleButton.ShowShadow)] = (handler, _) => handler.MapShowShadow(),
            [nameof(SimpleButton.UseRippleEffect)] = (handler, _) => handler.MapUseRippleEffect(),
            [nameof(SimpleButton.IsEnabled)] = (handler, _) => handler.MapIsEnabled(),
            [nameof(SimpleButton.Text)] = (handler, _) => handler.MapText(),
            [nameof(SimpleButton.Content)] = (handler, _) => handler.MapContent(),
            [nameof(SimpleButton.HorizontalContentAlignment)] = (handler, _) => handler.MapHorizontalContentAlignment(),
            [nameof(SimpleButton.VerticalContentAlignment)] = (handler, _) => handler.MapVerticalContentAlignment(),
        };

        /// <summary>
        /// Passing the mapper to the base constructor is what routes property changes to the Map
        /// methods below.
        /// </summary>
        public SimpleButtonHandler() : base(SimpleButtonMapper) { }

        /// <summary>
        /// Null and transparent colors both become UIColor.Clear. Any other color goes through the
        /// standard MAUI conversion.
        /// </summary>
        static UIColor ToPlatform(Color color)
            => (color == null || color == Colors.Transparent) ? UIColor.Clear : color.ToPlatform();
        /// <summary>
        /// Most mappers read these resolved values rather than the element's raw properties. A few,
        /// such as the pressed background and the pressed and disabled icon colors, read the
        /// element directly.
        /// </summary>
        SimpleButtonActualAppearance ActualAppearance => Element.ActualAppearance;

        public void MapBackgroundColor() {
            // This check comes before each write to Control, so a property change that arrives
            // after the native view is torn down does nothing.
            if(!IsPlatformViewDisposed())
                Control.BackgroundColor = ToPlatform(ActualAppearance.BackgroundColor);
        }
        public void MapDisabledBackgroundColor() {
            if(!IsPlatformViewDisposed())
                Control.DisabledAppearance.BackgroundColor = ActualAppearance.DisabledBackgroundColor.ToUIColorDX();
        }
        public void MapPressedBackgroundColor() {
            if(!IsPlatformViewDisposed())
                Control.PressedAppearance.BackgroundColor = ToPlatform(Element.PressedBackgroundColor);
        }
        public void MapTextColor() {
            if(!IsPlatformViewDisposed()) {
                Control.NormalAppearance.TextColor = ActualAppearance.TextColor.ToUIColorDX();
            }
        }
        public void MapDisabledTextColor() {
            if(!IsPlatformViewDisposed())
                Control.DisabledAppearance.TextColor = ActualAppearance.DisabledTextColor.ToUIColorDX();
        }
        public void MapPressedTextColor() {
            if(!IsPlatformViewDisposed()) {
                Control.PressedAppearance.TextColor = ActualAppearance.PressedTextColor.ToUIColorDX();
            }
        }
        public void MapPadding() {
            if(IsPlatformViewDisposed())
                return;
            var padding = ActualAppearance.Padding;
            // UIEdgeInsets takes top, left, bottom, right, while a MAUI Thickness is given left,
            // top, right, bottom. For Thickness(4, 8, 12, 16) the insets are top 8, left 4, bottom
            // 16 and right 12.
            Control.ContentPadding = new UIEdgeInsets((nfloat)padding.Top, (nfloat)padding.Left, (nfloat)padding.Bottom, (nfloat)padding.Right);
        }
        public void MapBorderColor() {
            if(!IsPlatformViewDisposed())
                Control.NormalAppearance.BorderColor = ActualAppearance.BorderColor.ToUIColorDX();
        }
        public void MapPressedBorderColor() {
            if(!IsPlatformViewDisposed())
                Control.PressedAppearance.BorderColor = ActualAppearance.PressedBorderColor.ToUIColorDX();
        }
        public void MapDisabledBorderColor() {
            if(!IsPlatformViewDisposed())
                Control.DisabledAppearance.BorderColor = ActualAppearance.DisabledBorderColor.ToUIColorDX();
        }
        public void MapCornerRadius() {
            if(IsPlatformViewDisposed())
                return;
            var radius = ActualAppearance.CornerRadius;
            // Each corner is copied separately, so a CornerRadius of (8, 8, 0, 0) rounds only the
            // two top corners.
            Control.BorderRadius.TopLeftCornerRadius = (nfloat)radius.TopLeft;
            Control.BorderRadius.TopRightCornerRadius = (nfloat)radius.TopRight;
            Control.BorderRadius.BottomLeftCornerRadius = (nfloat)radius.BottomLeft;
            Control.BorderRadius.BottomRightCornerRadius = (nfloat)radius.BottomRight;
        }
        public void MapBorderThickness() {
            if(IsPlatformViewDisposed())
                return;
            var thickness = (nfloat)ActualAppearance.BorderThickness;
            // One width goes to all four state appearances, including focused, which has no
            // mapping of its own, so the border keeps its thickness across states.
            Control.NormalAppearance.BorderWidth = thickness;
            Control.FocusedAppearance.BorderWidth = thickness;
            Control.PressedAppearance.BorderWidth = thickness;
            Control.DisabledAppearance.BorderWidth = thickness;
        }
        public void MapCornerMode() {
            if(!IsPlatformViewDisposed())
                Control.CornerMode = Element.CornerMode == Core.CornerMode.Flat ? DXCornerMode.Flat : DXCornerMode.Round;
        }
        public void MapIcon() {
            // The image loads asynchronously, and OnImagePrepared applies it once it is ready.
            UpdateIcon();
        }
        public void MapIconColor() {
            if(!IsPlatformViewDisposed())
                Control.Icon.IconColor = ActualAppearance.IconColor.ToIconUIColorDX();
        }
        public void MapPressedIconColor() {
            if(!IsPlatformViewDisposed())
                Control.Icon.PressedIconColor = Element.PressedIconColor.ToIconUIColorDX();
        }
        public void MapDisabledIconColor() {
            if(IsPlatformViewDisposed())
                return;
            // The selected-disabled icon color is kept equal to the disabled one, since it has no
            // separate property.
            Control.Icon.DisabledIconColor = Element.DisabledIconColor.ToIconUIColorDX();
            Control.Icon.SelectedDisabledIconColor = Element.DisabledIconColor.ToIconUIColorDX();
        }
        public void MapIconIndent() {
            if(!IsPlatformViewDisposed())
                Control.IconIndent = (nfloat)ActualAppearance.IconIndent;
        }
        public void MapIconVisible() {
            if(!IsPlatformViewDisposed())
                Control.IsIconVisible = Element.Icon != null && Element.IconVisible;
        }
        public void MapIconHorizontalPosition() {
            if(!IsPlatformViewDisposed())
                Control.IconHorizontalPosition = Element.IconHorizontalPosition == IconHorizontalPosition.Right ? DXIconHorizontalPosition.Right : DXIconHorizontalPosition.Left;
        }
        public void MapFontAttributes() {
            // Family, size and attributes form one font, so each of these three mappers rebuilds
            // the whole font through UpdateFont.
            UpdateFont();
        }
        public void MapFontFamily() {
            UpdateFont();
        }
        public void MapFontSize() {
            UpdateFont();
        }
        public void MapShowShadow() {
            if(IsPlatformViewDisposed())
                return;
            var allowShadow = ActualAppearance.ShowShadow;
            // The shadow setting is applied the same way to all four state appearances.
            Control.NormalAppearance.AllowShadow = allowShadow;
            Control.FocusedAppearance.AllowShadow = allowShadow;
            Control.PressedAppearance.AllowShadow = allowShadow;
            Control.DisabledAppearance.AllowShadow = allowShadow;
        }
        public void MapUseRippleEffect() {
            if(!IsPlatformViewDisposed())
                Control.AllowRippleEffect = Element.UseRippleEffect;
        }
        public void MapIsEnabled() {
            if(!IsPlatformViewDisposed())
                Control.Enabled = Element.IsEnabled;
        }
        public void MapText() {
            if(!IsPlatformViewDisposed()) {
                // A null Text is sent as an empty NSString, which clears the native text instead
                // of leaving the old one.
                Control.Text = new NSString(Element.Text ?? string.Empty);
            }
        }
        public void MapContent() {
            if(IsPlatformViewDisposed())
                return;
            var view = Element.Content;
            // The MAUI view is wrapped in a DXViewContainer for the native button. A null Content
            // clears the native content view.
            Control.ContentView = view == null ? null : new DXViewContainer(view);
        }
        public void MapHorizontalContentAlignment() {
            if(IsPlatformViewDisposed())
                return;
            // Start maps to Left and End maps to Right. Center and any other value map to Center.
            Control.ContentHorizontalAlignment = Element.HorizontalContentAlignment switch {
                Microsoft.Maui.TextAlignment.Start => global::DevExpress.iOS.Editors.DXHorizontalAlignment.Left,
                Microsoft.Maui.TextAlignment.End => global::DevExpress.iOS.Editors.DXHorizontalAlignment.Right,
                _ => global::DevExpress.iOS.Editors.DXHorizontalAlignment.Center
            };
        }
        public void MapVerticalContentAlignment() {
            if(IsPlatformViewDisposed())
                return;
            // The vertical mapping follows the same scheme: Start maps to Top, End to Bottom, and
            // anything else to Center.
            Control.ContentVerticalAlignment = Element.VerticalContentAlignment switch {
                Microsoft.Maui.TextAlignment.Start => global::DevExpress.iOS.Editors.DXVerticalAlignment.Top,
                Microsoft.Maui.TextAlignment.End => global::DevExpress.iOS.Editors.DXVerticalAlignment.Bottom,
                _ => global::DevExpress.iOS.Editors.DXVerticalAlignment.Center
            };
        }
        protected override void ConnectHandler(UIButton nativeView) {
            base.ConnectHandler(nativeView);
            // Reloads the icon whenever the element raises IconPropertyChanged, in addition to the
            // mapper's Icon entry.
            Element.IconPropertyChanged += OnIconPropertyChanged;
            Control.WeakDelegate = new DXButtonDelegate(Element);
        }
        protected override void DisconnectHandler(UIButton nativeView) {
            base.DisconnectHandler(nativeView);
            // Removes the subscription added in ConnectHandler, so the element stops calling into
            // this handler after disconnection.
            Element.IconPropertyChanged -= OnIconPropertyChanged;
        }
        protected override UIButton CreateNativeView() {
            return new UIButton();
        }
        async void UpdateIcon() {
            // Because this method is async void, callers such as MapIcon return before the image
            // is ready. The result arrives through OnImagePrepared, possibly after the native view
            // has been disposed.
            await ImageConverter.SetPlatformImageAsync(this, Element.Icon, OnImagePrepared);
        }
        void OnIconPropertyChanged(object sender, PropertyChangedEventArgs e) {
            UpdateIcon();
        }
        void OnImagePrepared(UIImage img) {
            if(img != null && !IsPlatformViewDisposed()) {
                // The prepared image always goes into slot 0 and that slot is selected, so a new
                // icon replaces the previous one.
                Control.Icon.ReplaceImage(0, img);
                Control.Icon.ImageIndex = 0;
                // Visibility follows IconVisible here without checking Icon, because a non-null
                // image has just been set.
                Control.IsIconVisible = Element.IconVisible;
            } else if(!IsPlatformViewDisposed()) {
                // Reached for a null image while the view is alive. A disposed view is left
                // untouched.
                Control.IsIconVisible = false;
            }
        }
        void UpdateFont() {
            if(IsPlatformViewDisposed())
                return;
            // The font is built from the resolved appearance values rather than the raw element
            // properties. It is then converted to a UIFont, with the element passed to the
            // conversion.
            var font = Microsoft.Maui.Font.OfSize(ActualAppearance.FontFamily, ActualAppearance.FontSize)
                            .WithAttributes(ActualAppearance.FontAttributes)
                            .ConvertToUIFont(Element);
            // All four state appearances share one font object, so the text keeps its font when
            // the button is pressed, focused or disabled.
            Control.NormalAppearance.Font = font;
            Control.FocusedAppearance.Font = font;
            Control.PressedAppearance.Font = font;
            Control.DisabledAppearance.Font = font;
        }
    }
}
