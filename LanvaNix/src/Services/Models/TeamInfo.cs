/*
 * Defines plain data classes that System.Text.Json fills from snake_case API payloads, each
 * property bound to its JSON key by JsonPropertyName rather than by its C# name. TeamInfo is the
 * root of the largest graph: it holds lists of Site, Season, SubseasonTeamInstanceMapping and
 * TeamInstance items plus two thumbnail sets. TeamInstanceRoster nests RosterPlayer items, and
 * Comment nests a Persona and CommenterThumbnails. The classes carry no logic and share no state,
 * so properties may be set in any order. Each property's type decides what a payload may send:
 * int?, bool? and object accept JSON null, while plain int, bool and DateTime make deserialization
 * throw on null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix.Services.Models {
    /// <summary>
    /// Two image strings read from a comment's commenter_thumbnails object; either stays null when
    /// its key is absent from the payload.
    /// </summary>
    public class CommenterThumbnails {
        [JsonPropertyName("crop")]
        public string Crop { get; set; }

        [JsonPropertyName("crop_icon")]
        public string CropIcon { get; set; }
    }

    /// <summary>
    /// One comment record. Id, CommentElementId and PersonaId are plain int, so JSON null in any of
    /// them throws, while a missing key simply leaves 0.
    /// </summary>
    public class Comment : BaseApiContract {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("comment_element_id")]
        public int CommentElementId { get; set; }

        /// <summary>
        /// Typed as object, so a number or string here is kept as a JsonElement and JSON null as
        /// null; callers must check the element's ValueKind before reading a value from it.
        /// </summary>
        [JsonPropertyName("comment_id")]
        public object CommentId { get; set; }

        [JsonPropertyName("comment_text")]
        public string CommentText { get; set; }

        [JsonPropertyName("persona_id")]
        public int PersonaId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("approved")]
        public bool Approved { get; set; }

        [JsonPropertyName("ip_address")]
        public string IpAddress { get; set; }

        /// <summary>
        /// The type is qualified with the LanvaNix.Services.Model namespace, which differs from
        /// this file's LanvaNix.Services.Models, so the full name is needed unless a using for that
        /// namespace is added.
        /// </summary>
        [JsonPropertyName("persona")]
        public LanvaNix.Services.Model.Persona Persona { get; set; }

        /// <summary>
        /// Nested items arrive untyped: each element becomes a JsonElement, so reading one means
        /// deserializing that element again into a concrete type.
        /// </summary>
        [JsonPropertyName("comments")]
        public IList<object> Comments { get; set; }

        [JsonPropertyName("commenters_name")]
        public string CommentersName { get; set; }

        [JsonPropertyName("commenter_thumbnails")]
        public CommenterThumbnails CommenterThumbnails { get; set; }
    }
    /// <summary>
    /// Full description of one team. Its lists are deserialized as List&lt;T&gt; and stay null, not
    /// empty, when their key is absent, so callers need a null check before iterating.
    /// </summary>
    public class TeamInfo : BaseApiContract {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("button_title")]
        public string ButtonTitle { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }

        /// <summary>
        /// Nullable so that a team with no image may send JSON null; SportId, by contrast, must
        /// always be a number.
        /// </summary>
        [JsonPropertyName("image_id")]
        public int? ImageId { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        [JsonPropertyName("secondary_color")]
        public string SecondaryColor { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        [JsonPropertyName("sport_id")]
        public int SportId { get; set; }

        /// <summary>
        /// Opponent, ParentTeamId and LogoImageKey are object, so each accepts any JSON value and
        /// holds a JsonElement or null.
        /// </summary>
        [JsonPropertyName("opponent")]
        public object Opponent { get; set; }

        [JsonPropertyName("parent_team_id")]
        public object ParentTeamId { get; set; }

        [JsonPropertyName("high_res_image_id")]
        public int? HighResImageId { get; set; }

        [JsonPropertyName("logo_image_key")]
        public object LogoImageKey { get; set; }

        [JsonPropertyName("sites")]
        public IList<Site> Sites { get; set; }

        /// <summary>
        /// Thumbnails and ThumbnailsSsl have the same nine keys but are distinct types, read from
        /// separate JSON objects, so one cannot be passed where the other is expected.
        /// </summary>
        [JsonPropertyName("thumbnails")]
        public Thumbnails Thumbnails { get; set; }

        [JsonPropertyName("thumbnails_ssl")]
        public ThumbnailsSsl ThumbnailsSsl { get; set; }

        /// <summary>
        /// Each element must be a JSON number; a null inside the array throws because the element
        /// type is int.
        /// </summary>
        [JsonPropertyName("current_subseason_ids")]
        public IList<int> CurrentSubseasonIds { get; set; }

        [JsonPropertyName("seasons")]
        public IList<Season> Seasons { get; set; }

        [JsonPropertyName("league_name")]
        public string LeagueName { get; set; }

        [JsonPropertyName("site_name")]
        public string SiteName { get; set; }

        [JsonPropertyName("sport_name")]
        public string SportName { get; set; }

        [JsonPropertyName("sport_key")]
        public string SportKey { get; set; }

        /// <summary>
        /// Each entry is a SubseasonId and TeamInstanceId pair; nothing here checks that those ids
        /// match entries in Seasons or TeamInstances.
        /// </summary>
        [JsonPropertyName("subseason_team_instance_mapping")]
        public IList<SubseasonTeamInstanceMapping> SubseasonTeamInstanceMapping { get; set; }

        [JsonPropertyName("team_instances")]
        public IList<TeamInstance> TeamInstances { get; set; }
    }

    /// <summary>
    /// CreatedOn and UpdatedOn are non-nullable DateTime, so the default converter requires an ISO
    /// 8601 string for each and throws on null or any other format.
    /// </summary>
    public class Site {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("domain_id")]
        public int DomainId { get; set; }

        [JsonPropertyName("domain_name")]
        public string DomainName { get; set; }

        [JsonPropertyName("subdomain")]
        public string Subdomain { get; set; }

        [JsonPropertyName("product_id")]
        public object ProductId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("short_name")]
        public string ShortName { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime CreatedOn { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime UpdatedOn { get; set; }

        /// <summary>
        /// CreatedByUserId is object while UpdatedByUserId is int, so only the former tolerates
        /// JSON null.
        /// </summary>
        [JsonPropertyName("created_by_user_id")]
        public object CreatedByUserId { get; set; }

        [JsonPropertyName("updated_by_user_id")]
        public int UpdatedByUserId { get; set; }

        /// <summary>
        /// Kept as raw text; no conversion to a time zone object happens here.
        /// </summary>
        [JsonPropertyName("timezone")]
        public string Timezone { get; set; }

        [JsonPropertyName("layout_theme_id")]
        public int LayoutThemeId { get; set; }

        [JsonPropertyName("secure_subdomain")]
        public string SecureSubdomain { get; set; }

        [JsonPropertyName("address_id")]
        public int AddressId { get; set; }

        [JsonPropertyName("membership_privacy")]
        public string MembershipPrivacy { get; set; }

        [JsonPropertyName("membership_grace_period")]
        public int MembershipGracePeriod { get; set; }

        [JsonPropertyName("boss_billing_account_id")]
        public int BossBillingAccountId { get; set; }

        [JsonPropertyName("boss_organization_id")]
        public int BossOrganizationId { get; set; }

        /// <summary>
        /// Declared as string, so a JSON true or false here throws, because the default string
        /// converter does not accept booleans.
        /// </summary>
        [JsonPropertyName("provisioned")]
        public string Provisioned { get; set; }
    }

    /// <summary>
    /// CurrentSubseasonId is a single plain int, unlike TeamInfo's list of ids, so JSON null there
    /// throws during deserialization.
    /// </summary>
    public class League : BaseApiContract {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("current_subseason_id")]
        public int CurrentSubseasonId { get; set; }

        [JsonPropertyName("site_id")]
        public int SiteId { get; set; }

        [JsonPropertyName("sport_id")]
        public int SportId { get; set; }

        [JsonPropertyName("image_id")]
        public int? ImageId { get; set; }

        [JsonPropertyName("button_title")]
        public string ButtonTitle { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        [JsonPropertyName("secondary_color")]
        public string SecondaryColor { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }

        [JsonPropertyName("score_ribbon")]
        public bool ScoreRibbon { get; set; }

        /// <summary>
        /// Typed as object, so any JSON value is accepted and kept as a JsonElement; ScoreRibbon
        /// just above must be a real JSON boolean.
        /// </summary>
        [JsonPropertyName("tweet_games")]
        public object TweetGames { get; set; }

        [JsonPropertyName("game_sheet_label")]
        public string GameSheetLabel { get; set; }

        [JsonPropertyName("program_type")]
        public string ProgramType { get; set; }
    }

    /// <summary>
    /// Image strings keyed by size name; RosterPlayer reuses this type for its own thumbnails. Any
    /// key missing from the payload leaves its property null.
    /// </summary>
    public class Thumbnails {
        [JsonPropertyName("extra_large")]
        public string ExtraLarge { get; set; }

        [JsonPropertyName("large")]
        public string Large { get; set; }

        [JsonPropertyName("large_square")]
        public string LargeSquare { get; set; }

        [JsonPropertyName("large_uncropped")]
        public string LargeUncropped { get; set; }

        [JsonPropertyName("medium")]
        public string Medium { get; set; }

        [JsonPropertyName("medium_square")]
        public string MediumSquare { get; set; }

        [JsonPropertyName("print")]
        public string Print { get; set; }

        [JsonPropertyName("small")]
        public string Small { get; set; }

        [JsonPropertyName("tiny")]
        public string Tiny { get; set; }
    }

    /// <summary>
    /// Same nine keys as Thumbnails, filled from the thumbnails_ssl object instead.
    /// </summary>
    public class ThumbnailsSsl {
        [JsonPropertyName("extra_large")]
        public string ExtraLarge { get; set; }

        [JsonPropertyName("large")]
        public string Large { get; set; }

        [JsonPropertyName("large_square")]
        public string LargeSquare { get; set; }

        [JsonPropertyName("large_uncropped")]
        public string LargeUncropped { get; set; }

        [JsonPropertyName("medium")]
        public string Medium { get; set; }

        [JsonPropertyName("medium_square")]
        public string MediumSquare { get; set; }

        [JsonPropertyName("print")]
        public string Print { get; set; }

        [JsonPropertyName("small")]
        public string Small { get; set; }

        [JsonPropertyName("tiny")]
        public string Tiny { get; set; }
    }

    /// <summary>
    /// Stat settings tied to one SeasonId. UpdatedOn and CreatedOn follow the same ISO 8601 rule as
    /// in Site, and the bool flags throw on JSON null.
    /// </summary>
    public class StatPreference {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime UpdatedOn { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime CreatedOn { get; set; }

        [JsonPropertyName("season_id")]
        public int SeasonId { get; set; }

        [JsonPropertyName("original_scorer_can_edit")]
        public bool OriginalScorerCanEdit { get; set; }

        [JsonPropertyName("force_real_time_scoring")]
        public bool ForceRealTimeScoring { get; set; }

        [JsonPropertyName("stat_tool_id")]
        public int StatToolId { get; set; }

        [JsonPropertyName("stats_can_be_unlinked")]
        public bool StatsCanBeUnlinked { get; set; }

        /// <summary>
        /// ScoringMethods, CanEditFinal and VisibleStats are held as raw strings, so any structure
        /// inside them is left for callers to parse.
        /// </summary>
        [JsonPropertyName("scoring_methods")]
        public string ScoringMethods { get; set; }

        [JsonPropertyName("can_edit_final")]
        public string CanEditFinal { get; set; }

        [JsonPropertyName("traded_player_stats")]
        public object TradedPlayerStats { get; set; }

        [JsonPropertyName("game_sheet_auto_summary_enabled")]
        public bool GameSheetAutoSummaryEnabled { get; set; }

        [JsonPropertyName("visible_stats")]
        public string VisibleStats { get; set; }
    }

    /// <summary>
    /// Has no properties, so deserializing skips every key of the label_mapping object; only
    /// whether that object was present (non-null) or null survives.
    /// </summary>
    public class LabelMapping { }

    /// <summary>
    /// The custom point, qualifier and differential fields are object, so each arrives as a
    /// JsonElement or null, letting the payload send numbers, strings or null without failing.
    /// </summary>
    public class StandingPreference : BaseApiContract {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("standing_tool_id")]
        public int StandingToolId { get; set; }

        [JsonPropertyName("standing_type_id")]
        public int StandingTypeId { get; set; }

        [JsonPropertyName("standings_aggregation_level")]
        public string StandingsAggregationLevel { get; set; }

        [JsonPropertyName("qualifiers")]
        public object Qualifiers { get; set; }

        [JsonPropertyName("qualifier_limit")]
        public object QualifierLimit { get; set; }

        [JsonPropertyName("winning_team_custom_points")]
        public object WinningTeamCustomPoints { get; set; }

        [JsonPropertyName("losing_team_custom_points")]
        public object LosingTeamCustomPoints { get; set; }

        [JsonPropertyName("tied_team_custom_points")]
        public object TiedTeamCustomPoints { get; set; }

        [JsonPropertyName("label_mapping")]
        public LabelMapping LabelMapping { get; set; }

        /// <summary>
        /// Each element must be a JSON string or null; a number inside the array throws.
        /// </summary>
        [JsonPropertyName("extended_fields")]
        public IList<string> ExtendedFields { get; set; }

        [JsonPropertyName("order_rule")]
        public int OrderRule { get; set; }

        [JsonPropertyName("overtime_win_custom_points")]
        public object OvertimeWinCustomPoints { get; set; }

        [JsonPropertyName("overtime_loss_custom_points")]
        public object OvertimeLossCustomPoints { get; set; }

        /// <summary>
        /// The two overtime flags are plain bool, so JSON null throws and a missing key reads as
        /// false.
        /// </summary>
        [JsonPropertyName("overtime_wins_include_in_wins")]
        public bool OvertimeWinsIncludeInWins { get; set; }

        [JsonPropertyName("overtime_losses_include_in_losses")]
        public bool OvertimeLossesIncludeInLosses { get; set; }

        [JsonPropertyName("legacy_custom_points")]
        public bool LegacyCustomPoints { get; set; }

        [JsonPropertyName("max_score_differential")]
        public object MaxScoreDifferential { get; set; }
    }

    /// <summary>
    /// Empty like LabelMapping, so any JSON object bound to it keeps no values.
    /// </summary>
    public class LiveScoringStatConfiguration { }

    /// <summary>
    /// Both ids are plain int, so an entry with null in either field throws during deserialization.
    /// </summary>
    public class SubseasonTeamInstanceMapping {
        [JsonPropertyName("subseason_id")]
        public int SubseasonId { get; set; }

        [JsonPropertyName("team_instance_id")]
        public int TeamInstanceId { get; set; }
    }

    /// <summary>
    /// RosterId is plain int here while RosterPlayer.RosterId is int?, so a team instance payload
    /// must carry a numeric roster id.
    /// </summary>
    public class TeamInstance : BaseApiContract {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("team_id")]
        public int TeamId { get; set; }

        [JsonPropertyName("affects_standings")]
        public bool AffectsStandings { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("roster_id")]
        public int RosterId { get; set; }

        [JsonPropertyName("opponent")]
        public object Opponent { get; set; }

        [JsonPropertyName("parent_team_instance_id")]
        public object ParentTeamInstanceId { get; set; }

        [JsonPropertyName("image_id")]
        public int? ImageId { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        [JsonPropertyName("secondary_color")]
        public string SecondaryColor { get; set; }

        [JsonPropertyName("button_title")]
        public string ButtonTitle { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        /// <summary>
        /// ManagementTeamId and LogoImageKey are object and keep any JSON value as a JsonElement.
        /// </summary>
        [JsonPropertyName("management_team_id")]
        public object ManagementTeamId { get; set; }

        [JsonPropertyName("logo_image_key")]
        public object LogoImageKey { get; set; }

        /// <summary>
        /// Held as a string, so a numeric JSON value here throws.
        /// </summary>
        [JsonPropertyName("team_service_id")]
        public string TeamServiceId { get; set; }
    }

    /// <summary>
    /// Id and StaticGroupId are int?, so unlike TeamInstance a roster payload may carry null ids.
    /// Name is object, so a non-string name is kept as a JsonElement rather than rejected.
    /// </summary>
    public class TeamInstanceRoster : BaseApiContract {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("static_group_id")]
        public int? StaticGroupId { get; set; }

        [JsonPropertyName("opponent")]
        public object Opponent { get; set; }

        [JsonPropertyName("name")]
        public object Name { get; set; }

        [JsonPropertyName("survey_id")]
        public object SurveyId { get; set; }

        [JsonPropertyName("team_name")]
        public string TeamName { get; set; }

        [JsonPropertyName("division_name")]
        public string DivisionName { get; set; }

        [JsonPropertyName("league_name")]
        public string LeagueName { get; set; }

        /// <summary>
        /// Null, not empty, when roster_players is absent from the payload.
        /// </summary>
        [JsonPropertyName("roster_players")]
        public IList<RosterPlayer> RosterPlayers { get; set; }
    }

    /// <summary>
    /// Empty, so the inactive_info object's keys are discarded and only its presence or null
    /// survives.
    /// </summary>
    public class InactiveInfo { }

    /// <summary>
    /// Nearly every scalar here is int?, bool? or object, so a sparse player record deserializes
    /// without throwing. Code reading Id, RosterId or ListPosition must handle null rather than
    /// expecting 0.
    /// </summary>
    public class RosterPlayer : BaseApiContract {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("roster_id")]
        public int? RosterId { get; set; }

        /// <summary>
        /// Stored as text, so a JSON number here throws. If sorted as strings, "10" comes before
        /// "9".
        /// </summary>
        [JsonPropertyName("jersey_number")]
        public string JerseyNumber { get; set; }

        [JsonPropertyName("content_node_id")]
        public int? ContentNodeId { get; set; }

        [JsonPropertyName("image_id")]
        public object ImageId { get; set; }

        /// <summary>
        /// Three states: true, false, or null when the payload sends null or omits the key.
        /// </summary>
        [JsonPropertyName("active_status")]
        public bool? ActiveStatus { get; set; }

        [JsonPropertyName("info")]
        public IList<Info> Info { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonPropertyName("roster_type")]
        public string RosterType { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Nullable, so players without a position value deserialize as null instead of 0.
        /// </summary>
        [JsonPropertyName("list_position")]
        public int? ListPosition { get; set; }

        [JsonPropertyName("inactive_info")]
        public InactiveInfo InactiveInfo { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("headshot_image_key")]
        public object HeadshotImageKey { get; set; }

        [JsonPropertyName("roster_persona_id")]
        public string RosterPersonaId { get; set; }

        /// <summary>
        /// Positions and PlayerImageThumbnails hold untyped elements, each a JsonElement that must
        /// be inspected or deserialized again before use.
        /// </summary>
        [JsonPropertyName("positions")]
        public IList<object> Positions { get; set; }

        [JsonPropertyName("persona_id")]
        public int? PersonaId { get; set; }

        [JsonPropertyName("thumbnails")]
        public Thumbnails Thumbnails { get; set; }

        [JsonPropertyName("url_string")]
        public string UrlString { get; set; }

        [JsonPropertyName("team_name")]
        public string TeamName { get; set; }

        [JsonPropertyName("division_name")]
        public string DivisionName { get; set; }

        [JsonPropertyName("league_name")]
        public string LeagueName { get; set; }

        [JsonPropertyName("player_image_thumbnails")]
        public IList<object> PlayerImageThumbnails { get; set; }

        [JsonPropertyName("effective_status")]
        public string EffectiveStatus { get; set; }

        [JsonPropertyName("invite_status")]
        public string InviteStatus { get; set; }

        /// <summary>
        /// Nullable, so a player with no invite keeps null here rather than 0.
        /// </summary>
        [JsonPropertyName("invite_id")]
        public int? InviteId { get; set; }
    }
}
