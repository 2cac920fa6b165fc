/*
 * A UITextView that draws a placeholder label over empty text and relays editing to a MAUI editor
 * held weakly. Setters that change text, font or alignment, as well as typing, edits and layout,
 * rerun UpdatePlaceholderText. That method shows the label only when a placeholder is set and the
 * text is empty. Connect ties the native Changed, Started and Ended events to the editor's Text
 * and its focus commands, but these relays do nothing until SetVirtualView supplies an editor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Components;
using LanvaNix.Platforms.iOS.Extensions;
using UIKit;

namespace LanvaNix.Platforms.Views
{
    [SuppressMessage ("Interoperability", "CA1422:Validate platform compatibility", Justification = "<Pending>")]
    public class PlaceholderTextView : UITextView, IPlaceholderTextView
    {
        private NSObject _keyboardWillChangeFrame;
        /// <summary>
        /// Created in Initialize; PlaceholderText and PlaceholderTextColor read and write it
        /// directly, so it must exist before either is used.
        /// </summary>
        protected UILabel PlaceholderLabel { get; set; }

        [Export("Placeholder")]
        [Browsable(true)]
        public string PlaceholderText
        {
            get { return PlaceholderLabel.Text; }
            set { PlaceholderLabel.Text = value; }
        }

        [Export("PlaceholderColor")]
        [Browsable(true)]
        public UIColor PlaceholderTextColor
        {
            get { return PlaceholderLabel.TextColor; }
            set { PlaceholderLabel.TextColor = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                UpdatePlaceholderText();
            }
        }

        public override NSAttributedString AttributedText
        {
            get { return base.AttributedText; }
            set
            {
                base.AttributedText = value;
                UpdatePlaceholderText();
            }
        }

        public override UIFont Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                UpdatePlaceholderText();
            }
        }

        public override UITextAlignment TextAlignment
        {
            get { return base.TextAlignment; }
            set
            {
                base.TextAlignment = value;
                UpdatePlaceholderText();
            }
        }

        public override void InsertText(string text)
        {
            base.InsertText(text);
            UpdatePlaceholderText();
        }

        public PlaceholderTextView()
            : this(CGRect.Empty)
        { }

        public PlaceholderTextView(IntPtr handle)
            : base(handle)
        {
            Initialize();
        }

        public PlaceholderTextView(CGRect frame)
            : base(frame)
        {
            Initialize();
        }

        protected virtual void Initialize()
        {
            // Lines = 0 lets the placeholder wrap onto as many lines as the width set in
            // LayoutSubviews allows.
            PlaceholderLabel = new UILabel();
            PlaceholderLabel.ContentMode = UIViewContentMode.TopLeft;
            PlaceholderLabel.Lines = 0;
            AddSubview(PlaceholderLabel);

            PlaceholderText = null;
            PlaceholderTextColor = UIColor.LightGray;
            base.Changed += TextChanged;
        }

        protected virtual void UpdatePlaceholderText()
        {
            // The label is hidden by alpha rather than removed, so it keeps its frame for the next
            // time the text becomes empty.
            if (PlaceholderText != null && Text.Length == 0)
            {
                PlaceholderLabel.Font = Font;
                PlaceholderLabel.TextAlignment = TextAlignment;
                PlaceholderLabel.Alpha = 1;
            }
            else
            {
                PlaceholderLabel.Alpha = 0;
            }

            PlaceholderLabel.SizeToFit();
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();

            var frame = PlaceholderRectForBounds(Bounds);
            PlaceholderLabel.Frame = frame;
            PlaceholderLabel.PreferredMaxLayoutWidth = frame.Width;

            UpdatePlaceholderText();
        }

        protected CGRect PlaceholderRectForBounds(CGRect bounds)
        {
            // Starts from the bounds minus ContentInset, then lines the label up with where the
            // text container draws its first line.
            var frame = ContentInset.InsetRect(bounds);

            if (TextContainer != null)
            {
                var containerInset = TextContainer.LineFragmentPadding;
                // Example: with 5 points of line padding the frame moves 5 right and 3 up, loses
                // 10 in width and gains 6 in height.
                var yOffset = 3f;
                frame = TextContainerInset.InsetRect(frame);
                frame.X += containerInset;
                frame.Y -= yOffset;
                frame.Width -= containerInset * 2;
                frame.Height += (yOffset * 2);
            }
            else
            {
                // Fallback without a text container: move 5 points right only when there is no
                // left content inset, and always move 5 down.
                if(ContentInset.Left == 0f)
                {
                    frame.X += 5f;
                }
                frame.Y += 5f;
            }

            return frame;
        }

        protected virtual void TextChanged(object sender, EventArgs e)
        {
            UpdatePlaceholderText();
        }

        public override bool BecomeFirstResponder()
        {
            // Keyboard frame changes are observed from the moment the view becomes first
            // responder; ResignFirstResponder disposes this observer.
            _keyboardWillChangeFrame = UIKeyboard.Notifications.ObserveWillChangeFrame(KeyboardWillChangeFrame);
            return base.BecomeFirstResponder();
        }

        public override bool ResignFirstResponder()
        {
            _keyboardWillChangeFrame?.Dispose();
            return base.ResignFirstResponder();
        }

        void KeyboardWillChangeFrame(object sender, UIKeyboardEventArgs args)
        {
            var endFrame = args.FrameEnd;
            var safeB = UIApplication.SharedApplication.KeyWindow?.SafeAreaInsets.Bottom ?? 0;
            // Subtracts the window's bottom safe-area inset. Example: an end height of 336 with a
            // 34 inset gives 302.
            keyBoardHeight = (int)(endFrame.Height.Value - safeB);
            Console.WriteLine($"Keyboard height from CustomTextView: {endFrame.Height} => {safeB}");
            // Resends the focus command so the editor receives the new height, not the value held
            // when editing started.
            PlaceholderTextViewFocused(this, EventArgs.Empty);
        }

        public virtual void Connect()
        {
            base.Changed += PlaceholderTextViewChanged;
            base.Started += PlaceholderTextViewFocused;
            base.Ended += PlaceholderTextViewUnfocused;
        }

        public virtual void Disconnect()
        {
            // Dropping the reference makes VirtualView return null, so every relay becomes a no-op
            // afterwards.
            virtualView = null;
            base.Changed -= PlaceholderTextViewChanged;
            base.Started -= PlaceholderTextViewFocused;
            base.Ended -= PlaceholderTextViewUnfocused;
        }

        /// <summary>
        /// Held weakly so this native view does not keep the MAUI editor alive; VirtualView returns
        /// null once the editor is collected.
        /// </summary>
        protected WeakReference<ICustomEditor> virtualView;
        protected ICustomEditor VirtualView
        {
            get
            {
                if (virtualView == null || !virtualView.TryGetTarget(out var cusEditor))
                {
                    return null;
                }

                return cusEditor;
            }
        }

        public virtual void SetVirtualView(ICustomEditor virtualView)
        {
            this.virtualView = new WeakReference<ICustomEditor>(virtualView);
        }

        /// <summary>
        /// Set when a native edit is pushed to the editor, so the next SetContentText call, which
        /// echoes that edit back, is skipped instead of reassigning Text.
        /// </summary>
        protected bool isEditingNative = false;

        public virtual void SetContentText(string text)
        {
            if (!isEditingNative)
            {
                Text = text;
            }
            // Always cleared, so only the single call right after a native edit is skipped.
            isEditingNative = false;
        }

        protected virtual void PlaceholderTextViewChanged(object sender, EventArgs e)
        {
            if (VirtualView != null)
            {
                isEditingNative = true;
                VirtualView.Text = this.Text;
            }
        }

        protected virtual void PlaceholderTextViewUnfocused(object sender, EventArgs e)
        {
            if (VirtualView == null)
            {
                return;
            }

            // Executed with a null parameter; only the focus command carries the keyboard height.
            if (VirtualView?.EditorUnfocusedCommand is ICommand cmd)
            {
                cmd.Execute(null);
            }
        }

        protected int keyBoardHeight = 0;
        protected virtual void PlaceholderTextViewFocused(object sender, EventArgs e)
        {
            // Passes the last measured keyboard height, which stays 0 until a keyboard frame
            // change has been seen.
            VirtualView?.EditorFocusedCommand?.Execute(keyBoardHeight);
        }
    }
}
