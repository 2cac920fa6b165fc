using Foundation;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

[Register("EventViewCell")]
partial class EventViewCell
{
    [Outlet]
    UIImageView attendeeIcon { get; set; }

    [Outlet]
    UIView gameViewContainer { get; set; }

    [Outlet]
    UIView gameEventTeamAvatarContainer { get; set; }

    [Outlet]
    UIView gameOpponentTeamAvatarContainer { get; set; }

    [Outlet]
    UIView eventTeamImageContainer { get; set; }

    [Outlet]
    UIView eventViewContainer { get; set; }

    [Outlet]
    UIImageView eventTeamImage { get; set; }

    [Outlet]
    UIImageView gameOpponentTeamAvatarImage { get; set; }

    [Outlet]
    UIImageView gameEventTeamAvatarImage { get; set; }

    [Outlet]
    UILabel gameEventTeamLabel { get; set; }

    [Outlet]
    UILabel gameEventTeamScoreLabel { get; set; }

    [Outlet]
    UILabel gameEventTeamAvatarInitials { get; set; }

    [Outlet]
    UILabel gameOpponentTeamLabel { get; set; }

    [Outlet]
    UILabel gameOpponentTeamScoreLabel { get; set; }

    [Outlet]
    UILabel gameOpponentTeamAvatarInitials { get; set; }

    [Outlet]
    UILabel eventTeamInitials { get; set; }

    [Outlet]
    UILabel eventTeamNameLabel { get; set; }

    [Outlet]
    UILabel attendeeLabel { get; set; }

    [Outlet]
    UIView attendeesActionView { get; set; }

    [Outlet]
    UIView cardView { get; set; }

    [Outlet]
    UILabel dateTimeLabel { get; set; }

    [Outlet]
    UILabel eventNameLabel { get; set; }

    [Outlet]
    UIView gameStatusContainer { get; set; }

    [Outlet]
    UIImageView gameStatusImage { get; set; }

    [Outlet]
    UILabel gameStatusLabel { get; set; }

    [Outlet]
    UIView eventTypeChipContainer { get; set; }

    [Outlet]
    UIImageView eventTypeChipImage { get; set; }

    [Outlet]
    UILabel eventTypeChipLabel { get; set; }

    [Outlet]
    UIStackView locationContainer { get; set; }

    [Outlet]
    UILabel locationDetailsLabel { get; set; }

    [Outlet]
    UIImageView locationImg { get; set; }

    [Outlet]
    UILabel locationNameLabel { get; set; }

    [Outlet]
    UIView rsvpActionView { get; set; }

    [Outlet]
    UICollectionView rsvpCollectionView { get; set; }

    [Outlet]
    UIStackView rsvpQuestionStack { get; set; }

    [Outlet]
    UILabel teamInitials { get; set; }

    [Outlet]
    UIView lineSeparator { get; set; }

    [Outlet]
    UIImageView eventVideoStatusChipStartIcon { get; set; }

    [Outlet]
    UIImageView eventVideoStatusChipEndIcon { get; set; }

    [Outlet]
    UILabel eventVideoStatusChipLabel { get; set; }

    [Outlet]
    UIView eventVideoStatusChipContainer { get; set; }

    [Outlet]
    UIView rsvpQuestionContainer { get; set; }

    [Outlet]
    UIStackView rsvpVideoChipStackView { get; set; }

    [Outlet]
    UIStackView rsvpStackView { get; set; }

    void ReleaseDesignerOutlets()
    {
        if (rsvpStackView != null)
        {
            rsvpStackView.Dispose();
            rsvpStackView = null;
        }

        if (eventVideoStatusChipContainer != null)
        {
            eventVideoStatusChipContainer.Dispose();
            eventVideoStatusChipContainer = null;
        }

        if (rsvpVideoChipStackView != null)
        {
            rsvpVideoChipStackView.Dispose();
            rsvpVideoChipStackView = null;
        }

        if (rsvpQuestionContainer != null)
        {
            rsvpQuestionContainer.Dispose();
            rsvpQuestionContainer = null;
        }

        if (eventVideoStatusChipLabel != null)
        {
            eventVideoStatusChipLabel.Dispose();
            eventVideoStatusChipLabel = null;
        }

        if (eventVideoStatusChipEndIcon != null)
        {
            eventVideoStatusChipEndIcon.Dispose();
            eventVideoStatusChipEndIcon = null;
        }

        if (eventVideoStatusChipStartIcon != null)
        {
            eventVideoStatusChipStartIcon.Dispose();
            eventVideoStatusChipStartIcon = null;
        }

        if (attendeeIcon != null)
        {
            attendeeIcon.Dispose();
            attendeeIcon = null;
        }

        if (lineSeparator != null)
        {
            lineSeparator.Dispose();
            lineSeparator = null;
        }

        if (attendeeLabel != null)
        {
            attendeeLabel.Dispose();
            attendeeLabel = null;
        }

        if (cardView != null)
        {
            cardView.Dispose();
            cardView = null;
        }

        if (dateTimeLabel != null)
        {
            dateTimeLabel.Dispose();
            dateTimeLabel = null;
        }

        if (eventNameLabel != null)
        {
            eventNameLabel.Dispose();
            eventNameLabel = null;
        }

        if (gameStatusContainer != null)
        {
            gameStatusContainer.Dispose();
            gameStatusContainer = null;
        }

        if (gameStatusImage != null)
        {
            gameStatusImage.Dispose();
            gameStatusImage = null;
        }

        if (gameStatusLabel != null)
        {
            gameStatusLabel.Dispose();
            gameStatusLabel = null;
        }

        if (eventTypeChipContainer != null)
        {
            eventTypeChipContainer.Dispose();
            eventTypeChipContainer = null;
        }

        if (eventTypeChipImage != null)
        {
            eventTypeChipImage.Dispose();
            eventTypeChipImage = null;
        }

        if (eventTypeChipLabel != null)
        {
            eventTypeChipLabel.Dispose();
            eventTypeChipLabel = null;
        }

        if (locationContainer != null)
        {
            locationContainer.Dispose();
            locationContainer = null;
        }

        if (locationDetailsLabel != null)
        {
            locationDetailsLabel.Dispose();
            locationDetailsLabel = null;
        }

        if (locationImg != null)
        {
            locationImg.Dispose();
            locationImg = null;
        }

        if (locationNameLabel != null)
        {
            locationNameLabel.Dispose();
            locationNameLabel = null;
        }

        if (rsvpCollectionView != null)
        {
            rsvpCollectionView.Dispose();
            rsvpCollectionView = null;
        }

        if (rsvpQuestionStack != null)
        {
            rsvpQuestionStack.Dispose();
            rsvpQuestionStack = null;
        }

        if (teamInitials != null)
        {
            teamInitials.Dispose();
            teamInitials = null;
        }

        if (rsvpActionView != null)
        {
            rsvpActionView.Dispose();
            rsvpActionView = null;
        }

        if (attendeesActionView != null)
        {
            attendeesActionView.Dispose();
            attendeesActionView = null;
        }

        if (gameViewContainer != null)
        {
            gameViewContainer.Dispose();
            gameViewContainer = null;
        }

        if (gameEventTeamLabel != null)
        {
            gameEventTeamLabel.Dispose();
            gameEventTeamLabel = null;
        }

        if (gameEventTeamScoreLabel != null)
        {
            gameEventTeamScoreLabel.Dispose();
            gameEventTeamScoreLabel = null;
        }

        if (gameEventTeamAvatarContainer != null)
        {
            gameEventTeamAvatarContainer.Dispose();
            gameEventTeamAvatarContainer = null;
        }

        if (gameEventTeamAvatarInitials != null)
        {
            gameEventTeamAvatarInitials.Dispose();
            gameEventTeamAvatarInitials = null;
        }

        if (gameEventTeamAvatarImage != null)
        {
            gameEventTeamAvatarImage.Dispose();
            gameEventTeamAvatarImage = null;
        }

        if (gameOpponentTeamLabel != null)
        {
            gameOpponentTeamLabel.Dispose();
            gameOpponentTeamLabel = null;
        }

        if (gameOpponentTeamScoreLabel != null)
        {
            gameOpponentTeamScoreLabel.Dispose();
            gameOpponentTeamScoreLabel = null;
        }

        if (gameOpponentTeamAvatarContainer != null)
        {
            gameOpponentTeamAvatarContainer.Dispose();
            gameOpponentTeamAvatarContainer = null;
        }

        if (gameOpponentTeamAvatarInitials != null)
        {
            gameOpponentTeamAvatarInitials.Dispose();
            gameOpponentTeamAvatarInitials = null;
        }

        if (gameOpponentTeamAvatarImage != null)
        {
            gameOpponentTeamAvatarImage.Dispose();
            gameOpponentTeamAvatarImage = null;
        }

        if (eventTeamImage != null)
        {
            eventTeamImage.Dispose();
            eventTeamImage = null;
        }

        if (eventTeamImageContainer != null)
        {
            eventTeamImageContainer.Dispose();
            eventTeamImageContainer = null;
        }

        if (eventTeamInitials != null)
        {
            eventTeamInitials.Dispose();
            eventTeamInitials = null;
        }

        if (eventTeamNameLabel != null)
        {
            eventTeamNameLabel.Dispose();
            eventTeamNameLabel = null;
        }

        if (eventViewContainer != null)
        {
            eventViewContainer.Dispose();
            eventViewContainer = null;
        }
    }
}
