/*
 * Shows one attendee as a round avatar with their initials and a small round badge for their
 * reply. The nib is loaded once for the type in the static constructor. AwakeFromNib styles the
 * outlets once the nib has connected them. SetUi fills in the text and the badge each time the
 * cell is bound to an AttendeeWrapper.
 */
using System;
using Foundation;
using Schedule.iOS.Schedule.Calendar.Utils;
using LanvaNix.Features;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells
{
    [Register ("AttendeeAvatarViewCell")]
    public class AttendeeAvatarViewCell : UICollectionViewCell
    {
        public static readonly NSString Key = new NSString ("AttendeeAvatarViewCell");
        public static readonly UINib Nib;

        static AttendeeAvatarViewCell ()
        {
            // Loaded once for the whole type; Key and Nib are the pair a collection view needs to
            // register and dequeue this cell.
            Nib = UINib.FromName ("AttendeeAvatarViewCell", NSBundle.MainBundle);
        }

        protected AttendeeAvatarViewCell (IntPtr handle) : base (handle)
        { }

        [Outlet]
        private UIView imageContainer { get; set; }

        [Outlet]
        private UILabel initialsLabel { get; set; }

        [Outlet]
        private UIImageView topBadgeImage { get; set; }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            // Half the width turns a square container into a circle: 40 points wide gives radius
            // 20. The radius uses the frame from the nib at awake time, so later resizing does not
            // change it. ApplyLightShadow then turns masking off, so the radius rounds the
            // background colour but does not clip subviews.
            imageContainer.Layer.CornerRadius = imageContainer.Frame.Size.Width / 2;
            imageContainer.BackgroundColor = ScheduleImageUtil.SEBlueColor;
            imageContainer.ApplyLightShadow();

            topBadgeImage.Layer.CornerRadius = topBadgeImage.Frame.Size.Width / 2;
        }
        
        public virtual void SetUi(AttendeeWrapper item)
        {
            initialsLabel.Text = item.Initials;

            // Every branch assigns the badge, so a recycled cell never keeps the badge of the
            // attendee it showed before.
            switch (item.Response)
            {
                case EventAttendeeResponse.Yes:
                    topBadgeImage.Image = ScheduleImageUtil.ImageOfIcYesStatusFilled;
                    break;
                
                case EventAttendeeResponse.No:
                    topBadgeImage.Image = ScheduleImageUtil.ImageOfIcNoStatusFilled;
                    break;
                
                case EventAttendeeResponse.Maybe:
                    topBadgeImage.Image = ScheduleImageUtil.ImageOfIcMaybeStatusFilled;
                    break;
                    
                default:
                    topBadgeImage.Image = null; // Clear the image for unknown responses
                    break;
            }
        }

        private void ReleaseDesignerOutlets()
        {
            if (imageContainer != null)
            {
                imageContainer.Dispose();
                imageContainer = null;
            }

            if (topBadgeImage != null)
            {
                topBadgeImage.Dispose();
                topBadgeImage = null;
            }

            if (initialsLabel != null)
            {
                initialsLabel.Dispose();
                initialsLabel = null;
            }
        }
    }
}
