/*
 * Returns a task that completes the next time the bottom sheet reports a state change to Hidden;
 * the current state is not checked, so the caller waits for a later transition.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Controls.Internal {
    public static class BottomSheetExtensions {
        public static Task WaitForCloseAsync(this BottomSheet bottomSheet) {
            TaskCompletionSource tcs = new TaskCompletionSource();
            EventHandler<ValueChangedEventArgs<BottomSheetState>> onStateChanged = null;
            // The handler removes itself when Hidden arrives, so the sheet stops holding the
            // closure, and TrySetResult ignores any later completion attempt.
            onStateChanged = (s, e) => {
                if(e.NewValue == BottomSheetState.Hidden) {
                    bottomSheet.StateChanged -= onStateChanged;
                    tcs.TrySetResult();
                }
            };
            bottomSheet.StateChanged += onStateChanged;
            return tcs.Task;
        }
    }
}
