/*
 * Animates a slider value by stepping an interpolated current value from a start number to an end
 * number through the visual state connector. The callback runs on each frame so the slider can
 * redraw. A new animation that interrupts a running one starts from the value that one had
 * reached.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
    public class DXSliderAnimation {
        DXSliderBase slider;
        string name;
        Action callback;
        double? currentValue;
        public DXSliderAnimation(DXSliderBase slider, string name, Action callback) {
            this.slider = slider;
            this.name = name;
            this.callback = callback;
        }
        public uint Length { get; set; }
        public EasingFunctionBase Easing { get; set; }
        public double? CurrentValue { get { return currentValue; } }
        public async void Animate(double from, double to) {
            // An unloaded slider or a zero Length starts no animation and leaves CurrentValue
            // unchanged.
            if (!slider.IsLoaded || Length == 0)
                return;
            // While a previous animation runs, currentValue holds its latest frame, so the new
            // animation continues from there instead of jumping back to from.
            double actualFrom = currentValue ?? from;
            Stop();
            try {
                await DXVisualStateConnector.Animate(slider, name, (x) => {
                    currentValue = DXVisualStateConnector.Interpolate(actualFrom, to, x);
                    callback?.Invoke();
                }, 16, Length, Easing);
            } finally {
                // Cleared when the awaited animation ends, normally or by an exception, so
                // CurrentValue reads null between animations.
                currentValue = null;
            }
        }
        public void Stop() {
            slider.AbortAnimation(name);
        }
    }
}
