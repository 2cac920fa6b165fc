/*
 * Supplies image file names for the app's icons through one shared instance, so views refer to a
 * property instead of a literal file name. Most properties return a fixed name.
 * FavoriteBannerStar, FoamFinger and SEHeader instead pick between a light file and a dark file by
 * reading the current app theme each time they are read. Several properties map to the same file,
 * and some property names differ from the file they return, so renaming or replacing an image file
 * can affect more than one property.
 */
namespace LanvaNix.Services
{
    public sealed class ImageResourceManager
    {
        /// <summary>
        /// Holds the single instance; it starts null and is set the first time Instance is read.
        /// </summary>
        private static ImageResourceManager instance = null;

        /// <summary>
        /// Private, so Instance is the only way to obtain an object.
        /// </summary>
        private ImageResourceManager()
        {

        }

        /// <summary>
        /// The first read creates the instance, and every later read returns that same object. The
        /// class keeps no state beyond its fixed strings and the theme lookups.
        /// </summary>
        public static ImageResourceManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ImageResourceManager();
                }
                return instance;
            }
        }

        public string Account { get { return "ic_account.png"; } }

        public string AccountCard { get { return "ic_account_card.png"; } }

        public string AddEvent { get { return "ic_add_event.png"; } }

        public string AddPerson { get { return "ic_add_person.png"; } }

        public string Calendar { get { return "ic_calendar.png"; } }

        public string CalendarAddBlue { get { return "ic_calendar_add_blue.png"; } }

        /// <summary>
        /// The property name and the file name differ: this returns ic_event_update.png. Changing
        /// the calendar subscription image means editing this string, not renaming a calendar file.
        /// </summary>
        public string CalendarSubscription { get { return "ic_event_update.png"; } }

        public string CalendarSync { get { return "ic_calendar_sync.png"; } }

        public string Camera { get { return "ic_camera.png"; } }

        public string Chat { get { return "ic_chats.png"; } }

        public string Check { get { return "ic_check.png"; } }

        /// <summary>
        /// RoundedChecked and RoundedUnchecked form an on/off pair, ic_rounded_on.png and
        /// ic_rounded_off.png, for a toggled state.
        /// </summary>
        public string RoundedChecked { get { return "ic_rounded_on.png"; } }

        public string RoundedUnchecked { get { return "ic_rounded_off.png"; } }

        public string ChevronCompactDown { get { return "ic_chevron_compact_down.png"; } }

        public string ChevronCompactUp { get { return "ic_chevron_compact_up.png"; } }

        public string ChevronLeft { get { return "ic_chevron_left.png"; } }

        public string ChevronRight { get { return "ic_chevron_right.png"; } }

        public string ChevronUpDown { get { return "ic_chevron_up_down.png"; } }

        /// <summary>
        /// Returns the same file as TeamStats, so replacing ic_team_stats.png changes both icons.
        /// </summary>
        public string ClipBoard { get { return "ic_team_stats.png"; } }

        public string Close { get { return "ic_close.png"; } }

        public string CloseXWhite { get { return "ic_close_x_white.png"; } }

        public string Dots { get { return "ic_dots.png"; } }

        public string EditPencilBlue { get { return "ic_edit_pencil_blue.png"; } }

        public string EditPencilPaper { get { return "ic_edit_pencil_paper.png"; } }

        public string EditPencilWhite { get { return "ic_edit_pencil_white.png"; } }

        public string Email { get { return "ic_email.png"; } }

        /// <summary>
        /// Returns the same file as TeamMessages; a change to ic_team_messages.png shows wherever
        /// either property is used.
        /// </summary>
        public string Envolope { get { return "ic_team_messages.png"; } }

        public string Event { get { return "ic_event.png"; } }

        public string EventStatusDot { get { return "ic_event_dot.png"; } }

        /// <summary>
        /// Chosen on every read from the current theme. Light gives FavoriteBannerStarLight, while
        /// Dark and every other value, including an unspecified theme, fall to the discard arm and
        /// give FavoriteBannerStarDark. Nothing here signals a theme change, so a value read
        /// earlier keeps the old file name until the property is read again.
        /// </summary>
        public string FavoriteBannerStar 
        { 
            get
            { 
                return LanvaNix._Common.Utils.AppThemeUtil.CurrentTheme switch
                {
                    Microsoft.Maui.ApplicationModel.AppTheme.Light => FavoriteBannerStarLight,
                    _ => FavoriteBannerStarDark
                };
            }
        }

        public string FavoriteBannerStarDark { get { return "ic_favorite_banner_star_dark.png"; } }

        public string FavoriteBannerStarLight { get { return "ic_favorite_banner_star_light.png"; } }

        public string Flag { get { return "ic_flag.png"; } }

        /// <summary>
        /// Uses the same light/dark switch as FavoriteBannerStar. For example, a Dark theme yields
        /// ic_foam_finger_dark.png, and so does any other theme value that is not Light.
        /// </summary>
        public string FoamFinger
        {
            get
            {
                return LanvaNix._Common.Utils.AppThemeUtil.CurrentTheme switch
                {
                    Microsoft.Maui.ApplicationModel.AppTheme.Light => FoamFingerLight,
                    _ => FoamFingerDark
                };
            }
        }

        public string FoamFingerDark { get { return "ic_foam_finger_dark.png"; } }

        public string FoamFingerLight { get { return "ic_foam_finger_light.png"; } }

        public string Guardian { get { return "ic_guardian.png"; } }

        public string GifWhite { get { return "ic_gif_white.png"; } }

        public string Hide { get { return "ic_hide.png"; } }

        public string Home { get { return "ic_home.png"; } }

        public string HomeFilled { get { return "ic_home_filled.png"; } }

        public string HomeOutline { get { return "ic_home_outline.png"; } }

        public string Lock { get { return "ic_lock.png"; } }

        /// <summary>
        /// MagnifyingGlassDark is a separate property, and no theme switch in this class chooses
        /// between it and this one.
        /// </summary>
        public string MagnifyingGlass { get { return "ic_mag.png"; } }

        public string MagnifyingGlassDark { get { return "ic_mag_dark.png"; } }

        public string MagnifyingGlassSolid { get { return "ic_mag_solid.png"; } }

        public string MagicLink { get { return "ic_magic_link.png"; } }

        public string MaybeStatus { get { return "ic_maybe_status.png"; } }

        public string MaybeStatusFilled { get { return "ic_maybe_status_filled.png"; } }

        public string MinusRedFill { get { return "ic_minus_red_fill.png"; } }

        public string News { get { return "ic_news.png"; } }

        public string NoStatus { get { return "ic_no_status.png"; } }

        public string NoStatusFilled { get { return "ic_no_status_filled.png"; } }

        public string Notification { get { return "ic_notification.png"; } }

        public string NotificationMute { get { return "ic_notification_mute.png"; } }

        public string Phone { get { return "ic_phone.png"; } }

        public string PlusBlue { get { return "ic_plus_blue.png"; } }

        public string PlayCircle { get { return "ic_play_circle.png"; } }

        public string PlusGreenFill { get { return "ic_plus_green_fill.png"; } }

        public string PlusWhite { get { return "ic_plus_white.png"; } }

        public string Position { get { return "ic_position.png"; } }

        public string PrivacyIcon { get { return "ic_privacy.png"; } }

        public string RemovePerson { get { return "ic_remove_person.png"; } }

        public string RecordCamera { get { return "ic_record_camera.png"; } }

        public string Replay { get { return "ic_replay.png"; } }

        public string ReplyBlue { get { return "ic_reply_blue.png"; } }

        public string ReplyWhite { get { return "ic_reply_white.png"; } }

        public string RSVP { get { return "ic_rsvp.png"; } }

        public string ScoreBoardBlue { get { return "ic_score_blue.png"; } }

        public string SE { get { return "ic_se.png"; } }

        public string Send { get { return "ic_send.png"; } }

        public string Settings { get { return "ic_settings.png"; } }

        public string Share { get { return "ic_share.png"; } }

        public string ShareBlue { get { return "ic_share_blue.png"; } }

        public string Show { get { return "ic_show.png"; } }

        public string Sort { get { return "ic_sort.png"; } }

        public string SortAlpha { get { return "ic_sort_alpha.png"; } }

        public string SortFillBlue { get { return "ic_sort_fill_blue.png"; } }

        /// <summary>
        /// The outline variant returns ic_sort_blue.png, while SortFillBlue's file carries the
        /// _fill_ part, so the blue file without a qualifier is the outline one. StarOutlineBlue
        /// and StarFillBlue follow the same pattern.
        /// </summary>
        public string SortOutlineBlue { get { return "ic_sort_blue.png"; } }

        public string Star { get { return "ic_star.png"; } }

        public string StarFillBlue { get { return "ic_star_fill_blue.png"; } }

        /// <summary>
        /// This file name has no underscore between star and fill, unlike the file for
        /// StarFillBlue, so one name cannot be derived from the other.
        /// </summary>
        public string StarFill { get { return "ic_starfill.png"; } }

        public string StarOutlineBlue { get { return "ic_star_blue.png"; } }

        public string TeamChat { get { return "ic_team_chat.png"; } }

        public string TeamGallery { get { return "ic_team_gallery.png"; } }

        public string TeamMessages { get { return "ic_team_messages.png"; } }

        public string TeamRoster { get { return "ic_team_roster.png"; } }

        public string TeamSchedule { get { return "ic_team_schedule.png"; } }

        public string TeamStandings { get { return "ic_team_standing.png"; } }

        public string TeamStats { get { return "ic_team_stats.png"; } }

        public string Trash { get { return "ic_trash.png"; } }

        /// <summary>
        /// TrashFillBlue and TrashFillRed return files without fill in their names, while
        /// TrashFillWhite returns ic_trash_filled_white.png. Each name has to be matched to its
        /// file by hand.
        /// </summary>
        public string TrashFillBlue { get { return "ic_trash_blue.png"; } }

        public string TrashFillWhite { get { return "ic_trash_filled_white.png"; } }

        public string TrashFillRed { get { return "ic_trash_red.png"; } }

        public string VerticalDotsBlue { get { return "ic_vdots.png"; } }

        public string VerticalDotsBlack { get { return "ic_vdots_black.png"; } }

        public string VideoWhite { get { return "ic_video_white.png"; } }

        public string Warning { get { return "ic_warning.png"; } }

        public string YesStatus { get { return "ic_yes_status.png"; } }

        public string YesStatusFilled { get { return "ic_yes_status_filled.png"; } }

        /// <summary>
        /// The only entry with the im_ prefix instead of ic_.
        /// </summary>
        public string ImageRouter { get { return "im_router.png"; } }

        /// <summary>
        /// A Light theme gives SEHeaderLight, and any other theme gives SEHeaderDark. The theme is
        /// read again each time the property is accessed.
        /// </summary>
        public string SEHeader 
        {
            get
            {
                return LanvaNix._Common.Utils.AppThemeUtil.CurrentTheme switch
                {
                    Microsoft.Maui.ApplicationModel.AppTheme.Light => SEHeaderLight,
                    _ => SEHeaderDark
                };
            }
        }

        /// <summary>
        /// Both header files use a se_ prefix instead of ic_.
        /// </summary>
        public string SEHeaderDark { get { return "se_header_dark.png"; } }

        public string SEHeaderLight { get { return "se_header_light.png"; } }

        /// <summary>
        /// The property and file names differ here: AffiliatedGame returns ic_org.png.
        /// </summary>
        public string AffiliatedGame { get { return "ic_org.png"; } }

        public string Info { get { return "ic_info.png"; } }
    }
}
