/*
 * Shows a schedule zero-state card inside a collection view cell: a title, a subtitle, an
 * illustration, a rounded primary button, an optional secondary text button and a loading spinner.
 * AwakeFromNib styles the outlets loaded from the nib and attaches the tap gestures once. SetUi
 * copies a ZeroStateSchedule into those views, rebuilding text, image and button visibility only
 * when its State differs from the item shown before. The stored item is shared between SetUi and
 * the two tap handlers, which bounce the tapped view and invoke that item's actions.
 * ReleaseDesignerOutlets disposes each of the nine outlets and clears its reference.
 */
using Foundation;
using LanvaNix.Features;
using LanvaNix.Features.Schedules;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

[Register("EmptyEventViewCell")]
public class EmptyEventViewCell : UICollectionViewCell
{
    public static readonly NSString Key = new("EmptyEventViewCell");
    public static readonly UINib Nib = UINib.FromName("EmptyEventViewCell", NSBundle.MainBundle);
    [Outlet]
    private UIView addEventContainer { get; set; }
    [Outlet]
    private UILabel addEventLbl { get; set; }
    [Outlet]
    private UILabel secondaryButton { get; set; }
    [Outlet]
    private UIView containerView { get; set; }
    [Outlet]
    private UIImageView creativeImg { get; set; }
    [Outlet]
    private UIActivityIndicatorView loaderIndicatorView { get; set; }
    [Outlet]
    private UILabel messagesLabel { get; set; }
    [Outlet]
    private UIStackView messageView { get; set; }
    [Outlet]
    private UILabel titleLbl { get; set; }

    /// <summary>
    /// Last item passed to SetUi and null before the first call; SetUi compares against its State,
    /// and the tap handlers read its actions.
    /// </summary>
    protected ZeroStateSchedule item;

    protected EmptyEventViewCell(IntPtr handle) : base(handle)
    {
        // Note: this .ctor should not contain any initialization logic.
    }

    public override void AwakeFromNib()
    {
        base.AwakeFromNib();
        containerView.ClipsToBounds = true;
        containerView.Layer.CornerRadius = 14;
        containerView.BackgroundColor = UIColor.Clear;
        addEventContainer.ClipsToBounds = true;
        // Half the height gives a pill shape; it uses the bounds at nib-load time, so a later
        // height change does not update the radius.
        addEventContainer.Layer.CornerRadius = addEventContainer.Bounds.Height / 2;
        addEventContainer.BackgroundColor = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.SEBlueColor;
        addEventContainer.UserInteractionEnabled = true;
        // A plain UIView gets no taps unless UserInteractionEnabled is set, which is why the line
        // above enables it.
        addEventContainer.AddGestureRecognizer(new UITapGestureRecognizer(OnClicked));
        secondaryButton.ClipsToBounds = true;
        secondaryButton.UserInteractionEnabled = true;
        // secondaryButton is a UILabel, so it only receives this tap because
        // UserInteractionEnabled was set to true above.
        secondaryButton.AddGestureRecognizer(new UITapGestureRecognizer(OnSecondaryClicked));
        secondaryButton.TextColor = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.SEBlueColor;
        addEventLbl.TextColor = UIColor.White;
        addEventLbl.Font = addEventLbl.Font.Rounded();
        messagesLabel.Font = messagesLabel.Font.Rounded();
        // HidesWhenStopped means the StopAnimating call in SetUi also hides the spinner.
        loaderIndicatorView.StartAnimating();
        loaderIndicatorView.HidesWhenStopped = true;
        creativeImg.Image = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfCalendar_vacation;
    }

    public virtual void SetUi(ZeroStateSchedule newItem)
    {
        // Compares states, not items: binding a new item with the same State skips the refresh
        // block, so its title, texts and image are not reapplied; a first call (item null) with a
        // non-null item always refreshes.
        var refreshItem = newItem?.State != item?.State;
        item = newItem;
        var isLoading = item.State == ScheduleZeroState.Loading;
        if (refreshItem)
        {
            titleLbl.Text = item.Title;
            messagesLabel.Text = item.Subtitle;
            messageView.Hidden = isLoading;
            addEventLbl.Text = item.ButtonText;
            // Loading and NoGamesEventsOrFutureEvents fall to the default arm and get the vacation
            // image.
            creativeImg.Image = item.State switch
            {
                ScheduleZeroState.EmptyList => Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfSwitch_schedule,
                ScheduleZeroState.NoGames => Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfCalendar_filter,
                ScheduleZeroState.NoEvents => Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfCalendar_filter,
                ScheduleZeroState.NoGamesOrEvents => Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfCalendar_vacation,
                _ => Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfCalendar_vacation
            };
            // Only this state shows the secondary text button; every other state hides it.
            if (newItem.State == ScheduleZeroState.NoGamesEventsOrFutureEvents)
            {
                secondaryButton.Hidden = false;
                secondaryButton.Text = item.SecondaryButtonText;
            }
            else
            {
                secondaryButton.Hidden = true;
            }
            if (isLoading)
            {
                loaderIndicatorView.StartAnimating();
            }
            else
            {
                loaderIndicatorView.StopAnimating();
            }
        }
        // The fade-in runs on every call, including calls that skipped the refresh block.
        messageView.Alpha = 0;
        UIView.Animate(0.3, () =>
        {
            messageView.Alpha = 1;
        });
    }

    /// <summary>
    /// With no item or no ButtonAction the view still bounces but nothing else happens.
    /// </summary>
    protected virtual void OnClicked()
    {
        ScheduleUtil.AddBouncingEffects(addEventContainer, BounceSpeed.Normal);
        item?.ButtonAction?.Invoke();
    }

    protected virtual void OnSecondaryClicked()
    {
        ScheduleUtil.AddBouncingEffects(secondaryButton, BounceSpeed.Normal);
        item?.SecondaryButtonAction?.Invoke();
    }

    /// <summary>
    /// The null checks let this run even when some outlets were never connected or were already
    /// released.
    /// </summary>
    private void ReleaseDesignerOutlets()
    {
        if (addEventContainer != null)
        {
            addEventContainer.Dispose();
            addEventContainer = null;
        }
        if (addEventLbl != null)
        {
            addEventLbl.Dispose();
            addEventLbl = null;
        }
        if (secondaryButton != null)
        {
            secondaryButton.Dispose();
            secondaryButton = null;
        }
        if (containerView != null)
        {
            containerView.Dispose();
            containerView = null;
        }
        if (creativeImg != null)
        {
            creativeImg.Dispose();
            creativeImg = null;
        }
        if (loaderIndicatorView != null)
        {
            loaderIndicatorView.Dispose();
            loaderIndicatorView = null;
        }
        if (messagesLabel != null)
        {
            messagesLabel.Dispose();
            messagesLabel = null;
        }
        if (titleLbl != null)
        {
            titleLbl.Dispose();
            titleLbl = null;
        }
        if (messageView != null)
        {
            messageView.Dispose();
            messageView = null;
        }
    }
}
