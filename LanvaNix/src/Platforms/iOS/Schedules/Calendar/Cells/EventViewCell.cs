/*
 * Binds one schedule entry to a card cell in an iOS collection view that holds a nested horizontal
 * strip of attendee avatars. AwakeFromNib sets up gestures, styling and the attendee data source
 * and layout delegate once per cell. SetUi then runs each time the cell is given an EventWrapper
 * and keeps it, so taps reach that wrapper's OnEventTapped and OnRsvpTapped. SetUi picks the event
 * or the game layout, fills the chips, location and avatars, and decides whether the bottom RSVP
 * and video chip row is visible. AttendeeCollectionViewSource feeds avatar cells from a list it
 * holds, and AttendeeCollectionLayoutDelegate gives every avatar the same size.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Maui.Views;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Platform;
using Schedule.iOS.Schedule.Calendar.Utils;
using LanvaNix._Common.Components;
using LanvaNix.Features;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;
using LanvaNix.Services.Platforms;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

public partial class EventViewCell : UICollectionViewCell
{
    /// <summary>
    /// Name of the nib loaded by the static constructor.
    /// </summary>
    public const string Key = "EventViewCell";
    public static readonly UINib Nib;

    /// <summary>
    /// Set by SetUi; the tap handlers call it with null-conditional calls, so a tap before the
    /// first SetUi does nothing.
    /// </summary>
    protected EventWrapper? item;

    protected AttendeeCollectionViewSource? attendeeCollectionViewSource;
    protected AttendeeCollectionLayoutDelegate? attendeeCollectionLayoutDelegate;

    /// <summary>
    /// Kept so that SetEventVideoStatusChip can detach the previous chip handler when a reused cell
    /// is bound again.
    /// </summary>
    private UITapGestureRecognizer? videoChipTapRecognizer;

    static EventViewCell()
    {
        // Loaded once for the type, so Key must match the nib's file name in the main bundle.
        Nib = UINib.FromName(Key, NSBundle.MainBundle);
    }

    protected EventViewCell(IntPtr handle) : base(handle)
    {
        // Note: this .ctor should not contain any initialization logic.
    }

    public override void AwakeFromNib()
    {
        // The pattern match skips these settings if the nib gives the strip a layout that is not a
        // flow layout.
        if (rsvpCollectionView.CollectionViewLayout is UICollectionViewFlowLayout flowLayout)
        {
            flowLayout.ScrollDirection = UICollectionViewScrollDirection.Horizontal;
            flowLayout.MinimumInteritemSpacing = 4;
        }

        attendeeIcon.Image = ScheduleImageUtil.ImageOfIc_rsvp;
        attendeeLabel.Text = "Are you going?";
        attendeeLabel.TextColor = ScheduleImageUtil.SEBlueColor;

        attendeeCollectionViewSource = new AttendeeCollectionViewSource();
        // Registers the avatar cell nib and makes the source the strip's data source; the delegate
        // set next only supplies item sizes.
        attendeeCollectionViewSource.MakeRegistrations(rsvpCollectionView);
        attendeeCollectionLayoutDelegate = new AttendeeCollectionLayoutDelegate();
        rsvpCollectionView.Delegate = attendeeCollectionLayoutDelegate;

        // Half the height gives a pill shape, using the height the frame has at this point; the
        // chip setters below repeat this each time they bind.
        rsvpQuestionContainer.Layer.CornerRadius = rsvpQuestionContainer.Frame.Size.Height / 2;
        rsvpCollectionView.ShowsHorizontalScrollIndicator = false;
        rsvpCollectionView.ShowsVerticalScrollIndicator = false;

        rsvpQuestionContainer.UserInteractionEnabled = true;
        // The question pill and the avatar strip both lead to the same RSVP handler, and each
        // plays feedback on the view that was tapped.
        rsvpQuestionContainer.AddGestureRecognizer(new UITapGestureRecognizer(() => OnAddAttendeesClicked(attendeeLabel)));

        rsvpCollectionView.UserInteractionEnabled = true;
        rsvpCollectionView.AddGestureRecognizer(new UITapGestureRecognizer(() => OnAddAttendeesClicked(rsvpCollectionView)));

        cardView.ClipsToBounds = true;
        cardView.Layer.CornerRadius = 14f;
        cardView.ApplyLightShadow();
        cardView.UserInteractionEnabled = true;
        cardView.AddGestureRecognizer(new UITapGestureRecognizer(OnCardClicked));
        //anim
        UIView[] arr = { rsvpVideoChipStackView };
        // Hands the RSVP and video chip row to the card's bounce feedback helper.
        cardView.AddCardFeedbackEffectWithBounce(arr);
    }

    protected virtual void OnAddAttendeesClicked(UIView uIView)
    {
        uIView.AddFeedbackEffect();
        item?.OnRsvpTapped();
    }

    protected virtual void OnCardClicked() => item?.OnEventTapped();

    /// <summary>
    /// Must run after AwakeFromNib, because SetEventAttendeeSection relies on the attendee source
    /// created there.
    /// </summary>
    public virtual void SetUi(EventWrapper eventWrapper)
    {
        item = eventWrapper;
        var cardItems = eventWrapper.EventCardViewItem;
        SetEventTypeChip(cardItems);
        SetEventStatusChip(cardItems);
        dateTimeLabel.Text = cardItems.EventTime;
        if (cardItems?.IsEvent == true)
        {
            // Each branch hides the other layout, and its Set method unhides its own, so a reused
            // cell that switches between a game and an event shows only one layout.
            gameViewContainer.Hidden = true;
            SetEventItems(cardItems);
        }
        if (cardItems?.IsGame == true)
        {
            eventViewContainer.Hidden = true;
            SetGameItems(cardItems);
        }
        SetLocationItems(cardItems);
        // Example: with no attendee section, no attendee link and ShowChip false, the separator
        // and the row are hidden; if any one of the three is true, both are shown.
        var showRsvp = eventWrapper.ShowAttendeeSection || eventWrapper.ShowAttendeeLink;
        var showStatus = cardItems?.EventVideoStatusChipViewItem?.ShowChip == true;
        var showAnyOfThem = showRsvp || showStatus;
        lineSeparator.Hidden = !showAnyOfThem;
        if (!showAnyOfThem)
        {
            rsvpVideoChipStackView.Hidden = true;
            return;
        }
        rsvpVideoChipStackView.Hidden = false;
        SetEventVideoStatusChip(cardItems);
        SetEventAttendeeSection(eventWrapper);
    }

    private void SetEventItems(EventCardViewItem cardItems)
    {
        eventViewContainer.Hidden = false;
        var teamInitialItems = cardItems?.EventTeamAvatar;
        if (cardItems == null) return;
        eventTeamNameLabel.Text = cardItems.EventTeamName;
        AddImage(eventTeamInitials, teamInitialItems?.PlaceholderLetters, teamInitialItems?.ImageUrl, teamInitialItems?.Sport,
            teamInitialItems?.AvatarColor, eventTeamImage);
        eventNameLabel.Text = cardItems.EventTitle;
    }

    private void SetGameItems(EventCardViewItem cardItems)
    {
        gameViewContainer.Hidden = false;
        var teamOneInitialItems = cardItems?.EventTeamAvatar;
        gameEventTeamLabel.Text = cardItems?.EventTeamName ?? string.Empty;
        gameEventTeamScoreLabel.Text = cardItems?.EventTeamScore ?? string.Empty;
        gameEventTeamScoreLabel.Font = gameEventTeamScoreLabel.Font.Rounded();
        AddImage(gameEventTeamAvatarInitials, teamOneInitialItems?.PlaceholderLetters, teamOneInitialItems?.ImageUrl, teamOneInitialItems?.Sport,
            teamOneInitialItems?.AvatarColor, gameEventTeamAvatarImage);
        var teamTwoInitialItems = cardItems?.OpponentTeamAvatar;
        gameOpponentTeamLabel.Text = cardItems?.OpponentTeamName ?? string.Empty;
        gameOpponentTeamScoreLabel.Text = cardItems?.OpponentTeamScore ?? string.Empty;
        gameOpponentTeamScoreLabel.Font = gameOpponentTeamScoreLabel.Font.Rounded();
        AddImage(gameOpponentTeamAvatarInitials, teamTwoInitialItems?.PlaceholderLetters, teamTwoInitialItems?.ImageUrl, teamTwoInitialItems?.Sport,
            teamTwoInitialItems?.AvatarColor, gameOpponentTeamAvatarImage);
    }

    /// <summary>
    /// Shows a round team avatar, tried in this order: a remote image URL, then a sport image file,
    /// then the initials text. Each earlier source returns before the later ones run.
    /// </summary>
    public virtual void AddImage(UILabel teamInitialsView, string? teamInitialsString, string? teamUrl, string? sportImage, Color? teamColor,
        UIImageView imageView)
    {
        // Half the width gives a circle, provided the view is square.
        teamInitialsView.Layer.CornerRadius = teamInitialsView.Frame.Size.Width / 2;
        imageView.Layer.CornerRadius = imageView.Frame.Size.Width / 2;
        // Cleared first so that a reused cell does not show the previous team's image while the
        // new one loads.
        imageView.Image = null;
        // If no team color is given, the background falls back to black.
        var bgTeamColor = teamColor ?? Colors.Black;
        imageView.BackgroundColor = bgTeamColor.ToPlatform();
        if (!string.IsNullOrWhiteSpace(teamUrl))
        {
            // Loads the URL through the shared image service, shows the sport image as a
            // placeholder while loading, and crops the result to a circle.
            CommonPlatformsUtil.ImageService.LoadUrl(teamUrl)
                .LoadingPlaceholder(sportImage, FFImageLoading.Work.ImageSourceType.Url)
                .Success((_, _) => {})
                .Transform(new FFImageLoading.Transformations.CircleTransformation())
                .Into(imageView, CommonPlatformsUtil.ImageService);
            return;
        }
        if (!string.IsNullOrWhiteSpace(sportImage))
        {
            // The image assignment is queued on the main thread, so it runs after this method
            // returns.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                imageView.Image = UIImage.FromFile(sportImage);
            });
            return;
        }
        teamInitialsView.Text = teamInitialsString;
        teamInitialsView.Hidden = false;
    }

    private void SetEventVideoStatusChip(EventCardViewItem cardItems)
    {
        var videoChip = cardItems?.EventVideoStatusChipViewItem;
        if (videoChip == null)
        {
            eventVideoStatusChipContainer.Hidden = true;
            return;
        }
        // A null ShowChip counts as shown, because only an explicit false hides this chip.
        eventVideoStatusChipContainer.Hidden = videoChip?.ShowChip == false;
        eventVideoStatusChipContainer.Layer.CornerRadius = eventVideoStatusChipContainer.Frame.Size.Height / 2;
        eventVideoStatusChipContainer.BackgroundColor = videoChip.BackgroundColor.ToPlatform();
        // Removing the old recognizer before adding a new one keeps a reused cell from running the
        // previous event's command alongside the new one.
        if (videoChipTapRecognizer != null)
        {
            eventVideoStatusChipContainer.RemoveGestureRecognizer(videoChipTapRecognizer);
            videoChipTapRecognizer = null;
        }
        if (videoChip.TapCommand != null)
        {
            // The recognizer calls the command's Execute method as its action.
            videoChipTapRecognizer = new UITapGestureRecognizer(videoChip.TapCommand.Execute);
            eventVideoStatusChipContainer.AddGestureRecognizer(videoChipTapRecognizer);
        }

        eventVideoStatusChipLabel.Text = videoChip.Text;
        eventVideoStatusChipLabel.TextColor = videoChip.TextColor.ToPlatform();
        var startIcon = videoChip.StartIcon as FileImageSource;
        eventVideoStatusChipStartIcon.Hidden = string.IsNullOrWhiteSpace(startIcon?.File);
        if (string.IsNullOrWhiteSpace(startIcon?.File)) return;
        // AlwaysTemplate rendering lets the TintColor set below recolor the bundled icon.
        var startIconImage = UIImage.FromBundle(startIcon.File)
            ?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        eventVideoStatusChipStartIcon.Image = startIconImage;
        eventVideoStatusChipStartIcon.TintColor = videoChip.StartIconColor.ToPlatform();
        var endIcon = videoChip.EndIcon as FileImageSource;
        eventVideoStatusChipEndIcon.Hidden = string.IsNullOrWhiteSpace(endIcon?.File);
        if (string.IsNullOrWhiteSpace(endIcon?.File)) return;
        var endIconImage = UIImage.FromBundle(endIcon.File)
            ?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        eventVideoStatusChipEndIcon.Image = endIconImage;
        eventVideoStatusChipEndIcon.TintColor = videoChip.EndIconColor.ToPlatform();
    }

    /// <summary>
    /// Picks one of three states: the avatar strip if ShowAttendeeSection is set, otherwise the
    /// question pill if ShowAttendeeLink is set, otherwise the whole RSVP stack is hidden.
    /// ShowAttendeeSection wins when both flags are set.
    /// </summary>
    public void SetEventAttendeeSection(EventWrapper eventWrapper)
    {
        if (eventWrapper.ShowAttendeeSection)
        {
            rsvpQuestionContainer.Hidden = true;
            rsvpCollectionView.Hidden = false;
            rsvpStackView.Hidden = false;
            // The list is swapped before ReloadData so that the strip asks for the new count and
            // cells.
            attendeeCollectionViewSource.SetItems(eventWrapper.Attendees);
            rsvpCollectionView.ReloadData();
            return;
        }
        if (eventWrapper.ShowAttendeeLink)
        {
            rsvpQuestionContainer.Hidden = false;
            rsvpCollectionView.Hidden = true;
            rsvpStackView.Hidden = false;
            return;
        }
        rsvpStackView.Hidden = true;
        rsvpQuestionContainer.Hidden = true;
        rsvpCollectionView.Hidden = true;
    }

    private void SetLocationItems(EventCardViewItem cardItems)
    {
        // Example: a blank address with a location name "Field 3" shows the container and the name
        // label and hides the details label; if both are blank, the whole container is hidden.
        var hasDetailsLocation = !string.IsNullOrWhiteSpace(cardItems.EventAddress);
        var hasNameLocation = !string.IsNullOrWhiteSpace(cardItems.FormattedLocation);
        var hasAnyLocationInfo = hasNameLocation || hasDetailsLocation;
        locationContainer.Hidden = !hasAnyLocationInfo;
        locationNameLabel.Hidden = !hasNameLocation;
        locationNameLabel.Text = cardItems.FormattedLocation;
        locationDetailsLabel.Hidden = !hasDetailsLocation;
        // The details text is cleared when there is no address, so a reused cell drops the old
        // address.
        locationDetailsLabel.Text = hasDetailsLocation ? cardItems.EventAddress : string.Empty;
    }

    private void SetEventTypeChip(EventCardViewItem cardItems)
    {
        var eventTypeChip = cardItems?.EventTypeChipViewItem;
        if (eventTypeChip == null)
        {
            eventTypeChipContainer.Hidden = true;
            return;
        }
        // As with the video chip, a null ShowChip leaves the chip visible.
        eventTypeChipContainer.Hidden = eventTypeChip?.ShowChip == false;
        eventTypeChipContainer.Layer.CornerRadius = eventTypeChipContainer.Frame.Size.Height / 2;
        eventTypeChipContainer.BackgroundColor = eventTypeChip?.BackgroundColor.ToPlatform();
        eventTypeChipLabel.Text = eventTypeChip?.Text ?? string.Empty;
        var startIcon = eventTypeChip?.StartIcon as FileImageSource;
        eventTypeChipImage.Hidden = string.IsNullOrWhiteSpace(startIcon);
        eventTypeChipImage.Image = UIImage.FromBundle(startIcon?.File ?? string.Empty);
        eventTypeChipImage.TintColor = eventTypeChip.StartIconColor.ToPlatform();
    }

    private void SetEventStatusChip(EventCardViewItem cardItems)
    {
        var eventTypeChip = cardItems?.EventStatusChipViewItem;
        if (eventTypeChip == null)
        {
            gameStatusContainer.Hidden = true;
            return;
        }
        // Unlike the type chip, this chip is shown only when ShowChip is exactly true, so null
        // hides it.
        gameStatusContainer.Hidden = eventTypeChip?.ShowChip != true;
        gameStatusContainer.Layer.CornerRadius = gameStatusContainer.Frame.Size.Height / 2;
        gameStatusContainer.BackgroundColor = eventTypeChip?.BackgroundColor.ToPlatform();
        gameStatusLabel.Text = eventTypeChip?.Text ?? string.Empty;
        var startIcon = eventTypeChip.StartIcon as FileImageSource;
        gameStatusImage.Hidden = string.IsNullOrWhiteSpace(startIcon?.File);
        if (string.IsNullOrWhiteSpace(startIcon?.File)) return;
        // Template rendering so the StartIconColor tint below applies.
        var image = UIImage.FromBundle(startIcon.File)
            ?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        gameStatusImage.Image = image;
        gameStatusImage.TintColor = eventTypeChip.StartIconColor.ToPlatform();
    }
}

/// <summary>
/// Data source for the avatar strip. It holds the list given by SetItems and serves it as a single
/// section.
/// </summary>
public class AttendeeCollectionViewSource : UICollectionViewDataSource
{
    public List<AttendeeWrapper>? Items { get; set; }

    /// <summary>
    /// Reports zero for a null list, so the strip shows nothing before SetItems runs.
    /// </summary>
    public int ItemCount => Items?.Count ?? 0;

    public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
    {
        // The collection view asks only for rows below ItemCount, so Items is non-null whenever
        // this runs.
        var item = Items![indexPath.Row];
        // Depends on MakeRegistrations having registered the avatar nib under the same key.
        var cell = collectionView.DequeueReusableCell(AttendeeAvatarViewCell.Key, indexPath) as AttendeeAvatarViewCell;
        cell!.SetUi(item);
        return cell;
    }

    public override nint GetItemsCount(UICollectionView collectionView, nint section) => ItemCount;

    public override nint NumberOfSections(UICollectionView collectionView) => 1;

    public virtual void SetItems(List<AttendeeWrapper> items) => Items = items;

    /// <summary>
    /// Call once per collection view before its first reload; it registers the avatar cell and
    /// makes this object the data source.
    /// </summary>
    public virtual void MakeRegistrations(UICollectionView collectionView)
    {
        collectionView.RegisterNibForCell(AttendeeAvatarViewCell.Nib, AttendeeAvatarViewCell.Key);
        collectionView.DataSource = this;
    }
}

public class AttendeeCollectionLayoutDelegate : UICollectionViewDelegateFlowLayout
{
    /// <summary>
    /// Every avatar cell is laid out as a fixed 36 by 36 square, whatever the index.
    /// </summary>
    public override CGSize GetSizeForItem(UICollectionView collectionView, UICollectionViewLayout layout, NSIndexPath indexPath)
        => new CGSize(36, 36);
}
