using ObjCRuntime;
using Foundation;
using System.Linq;

namespace DevExpress.iOS.Editors {
    // @protocol DXTextEditDelegate
    [Protocol, Model]
    [BaseType(typeof(NSObject), Name = "DXTextEditDelegate")]
    interface TextEditDelegate {

        // @required -(void)textEdit:(DXTextEditBase * _Nonnull)textEdit didChangeTextTo:(NSString * _Nonnull)newText withReason:(NSString * _Nonnull)reason;
        [Abstract]
        [Export("textEdit:didChangeTextTo:withReason:")]
        void TextEditDidChangeText(DXTextEditBase textEdit, string newText, NSString reason);

        // @required -(void)textEdit:(DXTextEditBase * _Nonnull)textEdit didChangeSelectionTo:(NSRange)newRange from:(NSRange)oldRange;
        [Abstract]
        [Export("textEdit:didChangeSelectionTo:from:")]
        void TextEditDidChangeSelection(DXTextEditBase textEdit, NSRange newRange, NSRange oldRange);

        // @required -(void)textEditDidEndEditing:(DXTextEditBase * _Nonnull)textEdit;
        [Abstract]
        [Export("textEditDidEndEditing:")]
        void TextEditDidEndEditing(DXTextEditBase textEdit);

        // @required -(void)textEditDidBeginEditing:(DXTextEditBase * _Nonnull)textEdit;
        [Abstract]
        [Export("textEditDidBeginEditing:")]
        void TextEditDidBeginEditing(DXTextEditBase textEdit);

        // @required -(NSArray<DXIconSettings *> * _Nonnull)requestDefaultLeadingIcons;
        [Abstract]
        [Export("requestDefaultLeadingIcons")]
        NSArray<DXIconSettings> RequestDefaultLeadingIcons();

        // @required -(NSArray<DXIconSettings *> * _Nonnull)requestDefaultTrailingIcons;
        [Abstract]
        [Export("requestDefaultTrailingIcons")]
        NSArray<DXIconSettings> RequestDefaultTrailingIcons();

        // @required -(void)initDefaultIcons;
        [Abstract]
        [Export("initDefaultIcons")]
        void InitDefaultIcons();

        // @required -(void)containersWillClearIcons;
        [Abstract]
        [Export("containersWillClearIcons")]
        void ContainersWillClearIcons();

        // @required -(BOOL)shouldReturn;
        [Abstract]
        [Export("shouldReturn")]
        bool ShouldReturn();

        // @required -(BOOL)didTap;
        [Abstract]
        [Export("didTap")]
        bool DidTap();

        // @required -(BOOL)didDoubleTap;
        [Abstract]
        [Export("didDoubleTap")]
        bool DidDoubleTap();

        // @required -(BOOL)didLongPress;
        [Abstract]
        [Export("didLongPress")]
        bool DidLongPress();

        // @required -(void)onSetNeedsLayout;
        [Abstract]
        [Export("onSetNeedsLayout")]
        void OnSetNeedsLayout();

        // @required -(void)layoutSubviews;
        [Abstract]
        [Export("layoutSubviews")]
        void LayoutSubviews();

        // @required -(void)onDeleteBackwards;
        [Abstract]
        [Export("onDeleteBackwards")]
        void OnDeleteBackwards();
    }
}
