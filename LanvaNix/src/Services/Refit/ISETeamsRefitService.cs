/*
 * Declares the team endpoints as a Refit interface: teams and search, policy checks, stats and
 * standings, messages, news articles and photo and video galleries. Refit fills {name} route
 * segments from same-named parameters wherever they sit in the list, and sends the rest, apart
 * from bodies, as query values. Most calls unwrap a BaseResponse envelope. The stat-module,
 * Ralradex stats and standings, player game stats, articles, gallery and signed-URL calls read a
 * bare list or object instead, and the delete and favorite calls return a status or raw response.
 */
using System.Net.Http;
using Refit;
using LanvaNix.Services.Model;

namespace LanvaNix.Services;

/// <summary>
/// The api host's teams, stats, team messages, news and galleries endpoints.
/// </summary>
public interface ISETeamsRefitService
{
    [Get("/teams/{teamId}")]
    Task<BaseResponse<TSTeam>> GetTeamAsync(string teamId, [AliasAs("with_opponents")] bool withOpponents);

    /// <summary>
    /// CollectionFormat.Multi repeats the key once per item: ids "1" and "2" give
    /// team_ids[]=1&amp;team_ids[]=2.
    /// </summary>
    [Get("/teams")]
    Task<BaseResponse<List<TSTeam>>> GetTeamsAsync([Query(CollectionFormat.Multi), AliasAs("team_ids[]")] List<string> teamIds, [Query(CollectionFormat.Multi), AliasAs("originator_system[]")] List<string> originatorSystems);

    [Get("/my_teams")]
    Task<BaseResponse<List<TSTeam>>> GetMyTeamsAsync(int page, [AliasAs("per_page")] int itemsPerPage, [Query(CollectionFormat.Multi), AliasAs("originator_system[]")] List<string> originatorSystems);

    [Post("/policy_check")]
    Task<BaseResponse<List<PolicyCheck>>> GetPolicyCheckAsync([Body] PolicyCheckRequest body);

    [Post("/policy_check/principal")]
    Task<BaseResponse<PolicyCheckPrincipal>> GetPolicyCheckPrincipalAsync([Body] PolicyCheckRequest body);

    /// <summary>
    /// Same /my_teams route as GetMyTeamsAsync, but it filters by team ids and a role id instead of
    /// paging.
    /// </summary>
    [Get("/my_teams")]
    Task<BaseResponse<List<TSTeam>>> GetMyAdminTeamsAsync([Query(CollectionFormat.Multi), AliasAs("team_ids[]")] List<string> teamIds, [Query(CollectionFormat.Multi), AliasAs("originator_system[]")] List<string> originatorSystems, [AliasAs("role_id")] int roleId);

    [Get("/teams/search")]
    Task<BaseResponse<List<TSTeam>>> SearchAsync(string q, int page, [AliasAs("per_page")] int perPage, [Query(CollectionFormat.Multi), AliasAs("originator_system[]")] List<string> originatorSystems);

    [Get("/teams/{teamId}/info")]
    Task<BaseResponse<TeamInfo>> GetTeamInfoAsync(string teamId);

    [Get("/teams/{teamId}/team_details_menu_items")]
    Task<BaseResponse<List<TeamDetailsMenuItem>>> TeamDetailsMenuItemsAsync(string teamId, [AliasAs("app_version")] string appVersion, [AliasAs("is_fan")] string isFan);

    [Get("/stat_modules")]
    Task<List<StatModules>> StatModulesAsync([AliasAs("sport_id")] int sportId);

    [Get("/games/{gameId}/game_stats")]
    Task<BaseResponse<List<GameStats>>> GameStatsAsync(string gameId);

    [Get("/programs/{programOriginatorId}/program_season_team_stats")]
    Task<BaseResponse<List<ProgramSeasonTeamStats>>> GetProgramSeasonTeamStats(string programOriginatorId);

    [Get("/organizations/{orgId}/features")]
    Task<BaseResponse<List<OrgFeature>>> GetOrgFeaturesAsync(int orgId);

    [Get("/programs/{programOriginatorId}/program_season_player_stats")]
    Task<BaseResponse<List<ProgramSeasonPlayerStat>>> GetProgramSeasonPlayerStats(string programOriginatorId);

    /// <summary>
    /// Subseason and team instance ids are ints here, while the program calls below take string
    /// ids.
    /// </summary>
    [Get("/subseasons/{subSeasonId}/standings")]
    Task<List<RalradexStanding>> GetRalradexStandings(int subSeasonId, [AliasAs("team_instance_id")] int teamInstanceId);

    [Get("/program_originator/{programOriginatorId}/standings")]
    Task<BaseResponse<List<ProgramStanding>>> GetProgramStandings(string programOriginatorId);

    [Get("/programs/{programOriginatorId}/program_teams")]
    Task<BaseResponse<List<ProgramTeam>>> GetProgramTeams(string programOriginatorId);

    [Get("/programs/{programOriginatorId}/program_divisions")]
    Task<BaseResponse<List<ProgramDivision>>> GetProgramDivisions(string programOriginatorId);

    [Get("/sports/{sportId}/standing_module")]
    Task<BaseResponse<StandingModule>> GetStandingModule(string sportId);

    /// <summary>
    /// seasonTeamId fills the route even though statModules comes first, and subseason_id and each
    /// stat_modules[] entry go to the query.
    /// </summary>
    [Get("/team_instances/{seasonTeamId}/team_stats")]
    Task<TeamStats> GetRalradexTeamStatsAsync([Query(CollectionFormat.Multi), AliasAs("stat_modules[]")] List<string> statModules, int seasonTeamId, [AliasAs("subseason_id")] int subSeasonId);

    [Get("/games/{gameId}/game_detail_info")]
    Task<BaseResponse<GameDetailInfo>> GetGameDetailInfoAsync(string gameId);

    [Get("/games/{gameId}/plays")]
    Task<BaseResponse<List<GameInterval>>> GetGamePlaysAsync(string gameId);

    [Get("/team_instances/{teamInstanceId}/stats")]
    Task<List<Stat>> GetRalradexPlayerStats([Query(CollectionFormat.Multi), AliasAs("stat_modules[]")] List<string> statModules, int teamInstanceId, [AliasAs("subseason_id")] int subSeasonId);

    [Get("/player_details/{playerId}/game_stats")]
    Task<List<PlayerGameStats>> GetPlayerGameStatsAsync([Query(CollectionFormat.Multi), AliasAs("stat_modules[]")] List<string> statModules, string playerId);

    [Post("/teams")]
    Task<BaseResponse<TSTeam>> CreateTeamAsync([Body] TSTeam request);

    [Put("/teams/{teamId}")]
    Task<BaseResponse<TSTeam>> UpdateTeamInfoAsync([Body] TSTeam request, string teamId);

    [Post("/assets/presign")]
    Task<BaseResponse<AssetsPresignResponse>> PostAssetsPresignAsync([Body] AssetsPresignRequest body);

    /// <summary>
    /// Same PUT route as UpdateTeamInfoAsync; only the body type differs.
    /// </summary>
    [Put("/teams/{teamId}")]
    Task<BaseResponse<TSTeam>> PutTeamAvatarImageAsync(string teamId, [Body] UpdateTeamAvatarImageRequest body);

    [Delete("/teams/{teamId}")]
    Task<System.Threading.Tasks.TaskStatus> DeleteTeamAsync(string teamId);

    /// <summary>
    /// Returns the raw HttpResponseMessage, whose status the caller reads.
    /// </summary>
    [Post("/teams/{teamId}/favorite")]
    Task<HttpResponseMessage> FavoriteTeamAsync(string teamId, [Body] FavoriteTeamRequest request);

    [Delete("/teams/{teamId}/favorite")]
    Task<HttpResponseMessage> RemoveFavoriteTeam(string teamId);

    [Get("/teams/{teamId}/opponents")]
    Task<BaseResponse<List<TSTeam>>> GetOpponentsAsync(string teamId, int page, [AliasAs("per_page")] int perPage);

    /// <summary>
    /// The opponent name goes as a query value, not a body: CreateOpponentAsync("7", "Hawks") posts
    /// to /teams/7/opponent?name=Hawks.
    /// </summary>
    [Post("/teams/{teamId}/opponent")]
    Task<BaseResponse<TSTeam>> CreateOpponentAsync(string teamId, [Query, AliasAs("name")] string opponentName);

    /// <summary>
    /// Direction, folder, order and originator type are plain strings passed straight to the query;
    /// nothing here limits their values.
    /// </summary>
    [Get("/teams/{teamId}/messages")]
    Task<BaseResponse<List<TeamMessage>>> GetTeamMessagesAsync(string teamId, int page, [AliasAs("per_page")] int perPage, string direction, [AliasAs("mail_folder_name")] string mailFolderName, [AliasAs("order_by")] string orderBy, [AliasAs("originator_type")] string originatorType);

    [Put("/messages/{messageId}")]
    Task<BaseResponse<TeamMessage>> UpdateTeamMessageAsync(int messageId, [Body] UpdateTeamMessage body);

    [Get("/teams/{teamRalradexId}/articles")]
    Task<List<TeamNewsArticle>> GetTeamNewsArticlesAsync(string teamRalradexId, int limit, int page);

    [Post("/messages")]
    Task<BaseResponse<TeamMessage>> PostTeamMessageAsync([Body] PostTeamMessage body);

    [Get("/objects/{objectId}/photo_galleries")]
    Task<List<TeamPhotoGallery>> GetTeamPhotoGalleriesAsync(string objectId, [AliasAs("object_type")] string objectType);

    [Get("/galleries/{galleryId}/photos")]
    Task<List<TeamGalleryPhoto>> GetTeamPhotoGalleryAsync(string galleryId);

    [Get("/objects/{objectId}/video_galleries")]
    Task<List<TeamVideoGallery>> GetTeamVideoGalleriesAsync(string objectId, [AliasAs("object_type")] string objectType);

    [Get("/galleries/{galleryId}/videos")]
    Task<List<TeamGalleryVideo>> GetTeamVideoGalleryAsync(string galleryId);

    /// <summary>
    /// The key goes in the query string, and the POST carries no body.
    /// </summary>
    [Post("/s3/signed_url")]
    Task<AWSSignedUrl> PostS3SignedUrlAsync([Query, AliasAs("s3_key")] string s3Key);

    // The body goes as object, so its own type's members are written.
    [Post("/gallery_photos")]
    Task<TeamGalleryMedia> PostGalleryPhotoAsync([Body] object body);

    [Post("/gallery_videos")]
    Task<TeamGalleryMedia> PostGalleryVideoAsync([Body] object body);

    [Put("/gallery_photos/{mediaId}")]
    Task<TeamGalleryMedia> UpdateGalleryPhotoAsync([Body] object body, string mediaId);

    [Put("/gallery_videos/{mediaId}")]
    Task<TeamGalleryMedia> UpdateGalleryVideoAsync([Body] object body, string mediaId);

    [Delete("/gallery_videos/{mediaId}")]
    Task<System.Threading.Tasks.TaskStatus> DeleteGalleryVideoAsync(string mediaId);

    [Delete("/gallery_photos/{mediaId}")]
    Task<System.Threading.Tasks.TaskStatus> DeleteGalleryPhotoAsync(string mediaId);
}
