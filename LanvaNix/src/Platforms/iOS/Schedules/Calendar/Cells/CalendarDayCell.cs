using System;
using Foundation;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells
{
    [Register ("CalendarDayCell")]
    public class CalendarDayCell : UICollectionViewCell
    {
        /// <summary>
        /// "new" hides the base member of the same name; the nib file and the reuse identifier are
        /// both this string.
        /// </summary>
        public new const string        Key = "CalendarDayCell";
        public static readonly UINib   Nib;

        protected CalendarDay          item;

        static CalendarDayCell () {
            Nib = UINib.FromName(Key, NSBundle.MainBundle);
        }

        protected CalendarDayCell (IntPtr handle) : base (handle)
        { }

        [Outlet]
        private UIView bgView { get; set; }

        [Outlet]
        private UILabel marksLbl { get; set; }

        [Outlet]
        private UILabel valueLbl { get; set; }

        /// <summary>
        /// Runs once per cell, so the fonts and the tap gesture are set up only once even with
        /// reuse.
        /// </summary>
        public override void AwakeFromNib () {
            // Add some rounding to make it cooler
            valueLbl.Font = UIFont.SystemFontOfSize(17).Rounded();
            marksLbl.Font = UIFont.SystemFontOfSize(5).Rounded();
            
            // Round the cell for selection state
            bgView.Layer.CornerRadius = 8;

            // Add a gesture to the cell for letting it be selected... this makes it so the date is selected 
            // when any part of the cell is selected.
            var tap = new UITapGestureRecognizer(OnViewSelected);
            
            UserInteractionEnabled = true;
            AddGestureRecognizer(tap);
        }

        /// <summary>
        /// Selection wins over today: a selected today is white on red, a selected other day sits
        /// on blue. Unselected today is red text, days outside the month are light gray.
        /// </summary>
        public virtual void SetUi (CalendarDay item) {

            this.item = item;

            // Set the text to the item value
            string txtValue = $"{item.Date.Day}";

            var markersTxtValue = item.DayMarkersString;

            UIColor bgColor;
            UIColor marksColor;
            UIColor txtColor;
            UIFont txtFont;
            
            if (item.IsSelected)
            {
                txtFont = UIFont.BoldSystemFontOfSize(16);
                
                if (item.IsToday)
                {
                    txtColor = marksColor = UIColor.White;
                    bgColor = UIColor.SystemRed;
                    
                }
                else
                {
                    txtColor = UIColor.Label;
                    marksColor = UIColor.Label;
                    // Dark mode gets a stronger blue (0.4 vs 0.15 alpha) so the selection stays
                    // visible.
                    bgColor = TraitCollection.UserInterfaceStyle switch
                    {
                        UIUserInterfaceStyle.Light => UIColor.SystemBlue.ColorWithAlpha(0.15f),
                        _                          => UIColor.SystemBlue.ColorWithAlpha(0.4f)
                    };
                }

                //Animate a differentiation between this cell selection and the initial load selection
                AnimateSelection(false);
            }
            else
            {
                // Default colors
                bgColor = UIColor.Clear;
                marksColor = UIColor.SystemGray;
                
                // This cell isn't selected... lets grey out the value if it isn't current month
                txtColor = item.IsCurrentMonth ? UIColor.Label : UIColor.LightGray;
                
                if (item.IsToday)
                {
                    txtColor = marksColor = UIColor.SystemRed;
                    txtFont = UIFont.BoldSystemFontOfSize(16);
                }
                else
                {
                    txtFont = UIFont.SystemFontOfSize(16);
                }
            }
            
            // Fall back to clear so the background color can always be compared
            var prevBackgroundColor = (UIColor)bgView.BackgroundColor ?? UIColor.Clear;

            // Each property is set only when it changes, so reloads do not redraw cells that are
            // unchanged.
            if (!valueLbl.TextColor.Equals(txtColor)) valueLbl.TextColor = txtColor;
            if (valueLbl.Text != txtValue) valueLbl.Text = txtValue;
            if (!marksLbl.TextColor.Equals(marksColor)) marksLbl.TextColor = marksColor;
            // The stored font is the rounded version, so this check usually fails and the font is
            // set again.
            if (!valueLbl.Font.Equals(txtFont)) valueLbl.Font = txtFont.Rounded();
            if (!prevBackgroundColor.Equals(bgColor)) 
                bgView.BackgroundColor = bgColor;
            if (marksLbl.Text != markersTxtValue) marksLbl.Text = markersTxtValue;
            
            var hideMarksLabel = !item.ShowMarksLabel;
            if (marksLbl.Hidden != hideMarksLabel) marksLbl.Hidden = hideMarksLabel;
        }

        /// <summary>
        /// Plays the bounce at once on tap, before the selection triggers the reload.
        /// </summary>
        protected virtual void OnViewSelected()
        {
            // Rebuild the alhpa from the previous state as this isn't a cell change state...
            AnimateSelection();
            
            // IMPORTANT this has to go after animation so we don't have an issue where the alpha set for selection
            // is overridden by the animation logic
            item?.Select();
        }

        protected virtual void AnimateSelection(bool addHaptics = true)
        {
            ScheduleUtil.AddFeedbackBouncingEffects(this, addHaptics);
        }

        private void ReleaseDesignerOutlets()
        {
            if (bgView != null)
            {
                bgView.Dispose();
                bgView = null;
            }

            if (marksLbl != null)
            {
                marksLbl.Dispose();
                marksLbl = null;
            }

            if (valueLbl != null)
            {
                valueLbl.Dispose();
                valueLbl = null;
            }
        }
    }
}
