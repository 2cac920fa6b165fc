/*
 * A border that enables tapping, its gesture recognizer and its ripple effect either from AllowTap
 * or, when AllowTap is null, from whether any Tap handler is attached. Each property change and
 * each Tap subscription recomputes these settings through UpdateCoreProperties.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors.Internal {
    public class RippleEffectView : DXBorder {
        public static readonly BindableProperty PressedColorProperty =
            BindingUtils.Instance.CreateBindableProperty<RippleEffectView, Color>(nameof(PressedColor), Colors.Transparent, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((RippleEffectView)x).UpdateCoreProperties());
        public static readonly BindableProperty AllowTapProperty =
            BindingUtils.Instance.CreateBindableProperty<RippleEffectView, bool?>(nameof(AllowTap), (bool?)null, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((RippleEffectView)x).UpdateCoreProperties());
        public static readonly BindableProperty UseRippleEffectProperty =
            BindingUtils.Instance.CreateBindableProperty<RippleEffectView, bool>(nameof(UseRippleEffect), true, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((RippleEffectView)x).UpdateCoreProperties());

        int tapEventSubscribersCount;
        internal static void Init() { }
        protected override void UpdateCoreProperties() {
            base.UpdateCoreProperties();
            // The ripple needs both UseRippleEffect and tapping to be allowed, and it uses
            // PressedColor.
            CoreUseRippleEffect = UseRippleEffect && ActualAllowTap;
            CoreRippleEffectPosition = RippleEffectPosition.BackgroundView;
            CoreRippleColor = PressedColor;
            DXGestureRecognizer.RecognizeTap = ActualAllowTap;
        }
        public Color PressedColor {
            get { return (Color)GetValue(PressedColorProperty); }
            set { SetValue(PressedColorProperty, value); }
        }
        public bool? AllowTap {
            get { return (bool?)GetValue(AllowTapProperty); }
            set { SetValue(AllowTapProperty, value); }
        }
        public bool UseRippleEffect {
            get { return (bool)GetValue(UseRippleEffectProperty); }
            set { SetValue(UseRippleEffectProperty, value); }
        }
        bool ActualAllowTap {
            // An explicit AllowTap wins, even false with handlers attached; null falls back to the
            // handler count.
            get { return AllowTap != null ? AllowTap.GetValueOrDefault() : tapEventSubscribersCount > 0; }
        }
        /// <summary>
        /// Hides the base Tap event to count subscribers, so attaching the first handler enables
        /// tapping when AllowTap is null.
        /// </summary>
        public new event EventHandler<DXTapEventArgs> Tap {
            add {
                base.Tap += value;
                tapEventSubscribersCount++;
                UpdateCoreProperties();
            }
            remove {
                base.Tap -= value;
                // The count never drops below zero, even when a handler that was never added is
                // removed.
                if(tapEventSubscribersCount > 0)
                    tapEventSubscribersCount--;
                UpdateCoreProperties();
            }
        }

        /// <summary>
        /// User interaction follows the same rule as tapping.
        /// </summary>
        protected internal sealed override bool UserInteractionEnabled { get { return ActualAllowTap; } }
    }
}
