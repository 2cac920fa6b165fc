/*
 * Receives date callbacks from the native date editor and forwards them to a DateEditHandler held
 * only through a weak reference, so the delegate does not keep the handler alive. Each callback
 * does nothing once the handler has been collected, and time changes are ignored.
 */
using System;
using DevExpress.iOS.Editors;
using Foundation;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
    class DateDelegate : TextEditBaseDelegate<DXDateEdit>, IDateEditDelegate {
        WeakReference handlerRef;
        public DateDelegate(DateEditHandler handler) : base(handler) {
            handlerRef = new WeakReference(handler);
        }
        DateEditHandler Handler => handlerRef.Target as DateEditHandler;
        void IDateEditDelegate.DateEditDidChangeDate(DXPickerEditBase dateEdit, int year, int month, int day) {
            // The display text is refreshed first, then the date is set from the same year, month
            // and day.
            Handler?.SetDisplayTextFromNative();
            Handler?.SetDateFromNative(year, month, day);
        }
        void IDateEditDelegate.DateEditDidChangeMinDate(DXPickerEditBase dateEdit, int year, int month, int day) {
            Handler?.SetMinDateFromNative(year, month, day);
        }
        void IDateEditDelegate.DateEditDidChangeMaxDate(DXPickerEditBase dateEdit, int year, int month, int day) {
            Handler?.SetMaxDateFromNative(year, month, day);
        }
        void IDateEditDelegate.DateEditDidChangeTime(DXPickerEditBase dateEdit, int hour, int minute) {
        }
    }
}
