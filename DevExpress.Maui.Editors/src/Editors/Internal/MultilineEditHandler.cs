/*
 * Handles the iOS side of MultilineEdit, adding the minimum and maximum line counts and the
 * autofill content type to the shared text-edit mapping.
 */
using Microsoft.Maui.Handlers;
using DevExpress.Maui.Core.Internal;
using DevExpress.iOS.Editors;
using Microsoft.Maui.Platform;
using CoreGraphics;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.iOS.Internal;

namespace DevExpress.Maui.Editors.Internal {
    public class MultilineEditHandler : TextEditBaseHandler<MultilineEdit, DXMultilineEdit> {
        protected override DXMultilineEdit CreateNativeView() {
            return new DXMultilineEdit();
        }

        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                case nameof(MultilineEdit.MinLineCount):
                    Control.MinLineCount = Element.MinLineCount;
                    break;
                case nameof(MultilineEdit.MaxLineCount):
                    Control.MaxLineCount = Element.MaxLineCount;
                    break;
                // nameof yields the plain string "AutofillContentType", which is compared with the
                // changed property's name.
                case nameof(AutofillContentType):
                    UpdateTextContentType();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }

        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            Control.MinLineCount = Element.MinLineCount;
            Control.MaxLineCount = Element.MaxLineCount;
            // The autofill type is applied on a full update only when the property was explicitly
            // set, so an unset editor keeps the native default content type.
            if(Element.IsSet(MultilineEdit.AutofillContentTypeProperty))
                UpdateTextContentType();
        }

        /// <summary>
        /// Converts the autofill setting to a native text content type and assigns it. When that
        /// type is non-empty and the system version is 13.0 or later, it also turns autocorrection
        /// on.
        /// </summary>
        void UpdateTextContentType() {
            if(IsPlatformViewDisposed())
                return;
            if(Control == null)
                return;
            var textContentType = Element.AutofillContentType.ToTextContentType();
            Control.TextContentType = textContentType;
            if(!string.IsNullOrEmpty(textContentType) && UIKit.UIDevice.CurrentDevice.CheckSystemVersion(13, 0)) {
                Control.AutocorrectionType = UIKit.UITextAutocorrectionType.Yes;
            }
        }
    }
}
