/*
 * Wraps an injected ISETeamsRefitService client and exposes one virtual async method per remote
 * endpoint for teams, stats, standings, messages and galleries. Nearly every method passes a
 * lambda to the base-class helper GetHttpRequestResultAsync, and the client call is awaited inside
 * that lambda. GetOpponentsAsync and PostS3SignedUrlAsync are the exceptions: they await the
 * client directly. Responses that come in a Result envelope are unwrapped with ?.Result, so a null
 * response becomes null. Endpoints whose client method already returns the payload, a
 * BaseResponse, a status or a raw HTTP message pass that value through unchanged. The gallery post
 * and update methods choose the photo or video endpoint from the request's runtime type, and the
 * only shared state is the client reference set by the constructor.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System.Net.Http;

namespace LanvaNix.Services;

/// <summary>
/// Holds no state beyond the client, and each public method maps onto one client call, or onto one
/// of two for gallery media.
/// </summary>
public class SETeamsRefitProviderService : BaseRefitProviderService
{
    /// <summary>
    /// Protected, so subclasses can reach the client directly. It is set once in the constructor
    /// and never reassigned here.
    /// </summary>
    protected ISETeamsRefitService api;

    /// <summary>
    /// The client is stored as given and is not checked for null here, so a null client only shows
    /// up when a method first calls it.
    /// </summary>
    public SETeamsRefitProviderService(ISETeamsRefitService api)
    {
        this.api = api;
    }

    #region Team Endpoint

    // GET: teams/{teamId}
    public virtual async Task<TSTeam> GetTeamAsync(string teamId, bool withOpponents = true)
    {
        // withOpponents defaults to true and is forwarded unchanged, so callers that omit it send
        // the call with that flag set to true.
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamAsync(teamId, withOpponents);

            // The null-conditional turns a null response into a null result instead of a
            // NullReferenceException. Otherwise only the Result payload leaves this method and the
            // envelope is dropped.
            return response?.Result;
        });
    }

    // GET: teams?team_ids[0]=1&...
    public virtual async Task<BaseResponse<List<TSTeam>>> GetTeamsAsync(List<string> teamIds, List<string> originatorSystems)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamsAsync(teamIds, originatorSystems);

            // Unlike GetTeamAsync, the whole BaseResponse is returned, so the caller gets the
            // envelope and not just the list.
            return response;
        });
    }

    // GET: my_teams
    public virtual async Task<BaseResponse<List<TSTeam>>> GetMyTeamsAsync(int page, int itemsPerPage, List<string> originatorSystems)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // page and itemsPerPage are forwarded without range checks, so any bounds are left to
            // the client and the server.
            var response = await api.GetMyTeamsAsync(page, itemsPerPage, originatorSystems);

            return response;
        });
    }

    // GET: teams/{teamId}/policy_check
    public virtual async Task<List<PolicyCheck>> GetPolicyCheckAsync(PolicyCheckRequest body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetPolicyCheckAsync(body);

            return response?.Result;
        });
    }

    // GET: teams/{teamId}/policy_check/principal
    public virtual async Task<PolicyCheckPrincipal> GetPolicyCheckPrincipalAsync(PolicyCheckRequest body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetPolicyCheckPrincipalAsync(body);

            return response?.Result;
        });
    }

    // GET: my_teams
    // Recommend to use RolesService.GetMyRolesAsync() instead to see if the user is an admin
    [Obsolete("Use the Assignments Roles endpoint instead to know if the user is a Team admin")]
    public virtual async Task<IList<TSTeam>> GetMyAdminTeamsAsync(List<string> teamIds, List<string> originatorSystems)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // The role id is fixed at 1 and sent as the client's role argument, so this method
            // only ever asks for that one role.
            const int adminRoleId = 1;

            var response = await api.GetMyAdminTeamsAsync(teamIds, originatorSystems, adminRoleId);

            return response?.Result;
        });
    }

    // GET: teams
    public virtual async Task<IEnumerable<TSTeam>> SearchTeamsAsync(string q, int page, int perPage, List<string> originatorSystems)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // The search text q is passed through untouched, and an empty or null value is not
            // filtered out here.
            var response = await api.SearchAsync(q, page, perPage, originatorSystems);

            return response?.Result;
        });
    }

    // GET: teams/{teamId}/info
    public virtual async Task<TeamInfo> GetTeamInfoAsync(string nginteamId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamInfoAsync(nginteamId);

            return response?.Result;
        });

    }

    // GET: teams/{teamId}/team_details_menu_items
    public virtual async Task<List<TeamDetailsMenuItem>> TeamDetailsMenuItemsAsync(string teamId, string appVersion, string isFan)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // isFan is typed as a string and forwarded as is, so the caller decides its textual
            // form.
            var response = await api.TeamDetailsMenuItemsAsync(teamId, appVersion, isFan);

            return response?.Result;
        });

    }

    // Get Stats Modules: stat_Modules
    public virtual async Task<List<StatModules>> GetStatModulesAsync(int sportId)
    {
        return await GetHttpRequestResultAsync(async () =>
        { 
            // The client returns the list itself, so nothing is unwrapped and a null from the
            // client is returned as null.
            var response = await api.StatModulesAsync(sportId);

            return response;
        });
    }

    // GET: games/{game_id}/game_stats
    // SPEC: Stats modules are provided by organization_features. Can be customized by org / team.
    public virtual async Task<GameStats> GetGameStatsAsync(string gameId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GameStatsAsync(gameId);

            // Only the first entry of the Result list is kept. For a list of three stat records
            // the first one is returned, while an empty list, a null Result or a null response all
            // give the default value.
            return response?.Result?.FirstOrDefault();
        });
    }

    // GET: teams/{teamId}/program_season_team_stats
    public virtual async Task<List<ProgramSeasonTeamStats>> GetProgramSeasonTeamStatsAsync (string programOriginatorId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetProgramSeasonTeamStats(programOriginatorId);
            return response?.Result;
        });

    }

    // GET: teams/{ralradexTeamId}/features
    public virtual async Task<List<OrgFeature>> GetOrgFeaturesAsync(int orgId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetOrgFeaturesAsync(orgId);
            return response?.Result;
        });
    }

    // GET: programs/{programOriginatorId}/program_seasonplayer_stats
    public virtual async Task<List<ProgramSeasonPlayerStat>> GetProgramSeasonPlayerStatsAsync(string programOriginatorId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetProgramSeasonPlayerStats(programOriginatorId);
            return response?.Result; 
        });

    }

    // GET: subseasons/{subSeasonId}/standings
    public virtual async Task<List<RalradexStanding>> GetRalradexStandingsAsync(int subSeasonId, int teamInstanceId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // Returned directly because the client method already yields the standings list rather
            // than an envelope.
            var response = await api.GetRalradexStandings(subSeasonId, teamInstanceId);

            return response;
        });        
    }

    // GET: program_originator/{programOriginatorId}/standings
    public virtual async Task<List<ProgramStanding>> GetProgramStandingsAsync(string programOriginatorId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetProgramStandings(programOriginatorId);
            return response?.Result;
        });

    }

    // GET: programs/{programOriginatorId}/program_teams Get teams in  a program
    public virtual async Task<List<ProgramTeam>> GetProgramTeamsAsync(string programOriginatorId)
    {
        return await GetHttpRequestResultAsync(async () =>{

            var response = await api.GetProgramTeams(programOriginatorId);
            return response?.Result;
        });

    }

    //GET: programs/{programOriginatorId}/program_divisions Get division in a program
    public virtual async Task<List<ProgramDivision>> GetProgramDivisionsAsync(string programOriginatorId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {

            var response = await api.GetProgramDivisions(programOriginatorId);
            return response?.Result;
        });
    }

    // GET: subseasons/{subSeasonId}/standings
    public virtual async Task<StandingModule> GetStandingModuleAsync(string sportId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetStandingModule(sportId);

            return response?.Result;
        });
    }

    // GET: /nginteams/{ralradexTeamId}/teamstats
    // Task<TeamStats> instead of List<TeamStats> because api returns an object
    public virtual async Task<TeamStats> GetRalradexTeamStatsAsync(List<string> statModules, int seasonTeamId, int subSeasonId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {

            // statModules, seasonTeamId and subSeasonId are forwarded in that order to match the
            // client's parameters.
            var response = await api.GetRalradexTeamStatsAsync(statModules, seasonTeamId, subSeasonId);

            return response;
        });
    }


    // GET: games/{gameId}/game_detail_info
    public virtual async Task<GameDetailInfo> GetGameDetailInfoAsync(string gameId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetGameDetailInfoAsync(gameId);

            return response?.Result;
        });

    }

    // GET: games/{gameId}/plays
    public virtual async Task<List<GameInterval>> GetGamePlaysAsync(string gameId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetGamePlaysAsync(gameId);

            return response?.Result;
        });

    }

    // GET: /nginteams/{ralradexTeamId}/stats?stat_modules[]=
    public virtual async Task<List<Stat>> GetRalradexPlayerStatsAsync(List<string> statModules, int teamIns, int subSeasonId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {

            var response = await api.GetRalradexPlayerStats(statModules, teamIns, subSeasonId);

            // Like GetRalradexStandingsAsync, the player stats arrive without an envelope and are
            // passed through as they are.
            return response;
        });

    }

    // GET: /player_details/{playerId}/game_stats
    public virtual async Task<List<PlayerGameStats>> GetPlayerGameStatsAsync(List<string> statModules, string playerId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {

            var response = await api.GetPlayerGameStatsAsync(statModules, playerId);

            return response;
        });
    }


    // POST: teams - create a team
    public virtual async Task<TSTeam> CreateTeamAsync(TSTeam request)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // The caller gets the team returned in Result by the client, not the request object
            // that was passed in.
            var response = await api.CreateTeamAsync(request);

            return response?.Result;
        });
    }

    // PUT: teams/{teamId} - update team info
    public virtual async Task<TSTeam> UpdateTeamInfoAsync(TSTeam request, string teamId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.UpdateTeamInfoAsync(request, teamId);

            return response?.Result;
        });
    }

    // POST: assets/presign - generate a presigned URL and fields to upload files
    public virtual async Task<AssetsPresignResponse> PostAssetsPresignAsync(AssetsPresignRequest body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // Only the presign payload is returned, and no upload is made by this class.
            var response = await api.PostAssetsPresignAsync(body);

            return response?.Result;
        });
    }

    // PUT: teams/{teamId} - update team avatar
    public virtual async Task<TSTeam> PutTeamAvatarImageAsync(string teamId, UpdateTeamAvatarImageRequest body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.PutTeamAvatarImageAsync(teamId, body);

            return response?.Result;
        });
    }

    // DELETE: teams/{teamId} delete team
    public virtual async Task<System.Threading.Tasks.TaskStatus> DeleteTeamAsync(string teamId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // The client's TaskStatus value is returned as is, with no check of it made here.
            var response = await api.DeleteTeamAsync(teamId);
            return response;
        });

    }

    // POST: teams/{teamId}/favorite - favorite a team
    public virtual async Task<bool> FavortieTeamAsync(string teamId, FavoriteTeamRequest request)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.FavoriteTeamAsync(teamId, request);

            // The response is reduced to a bool that is true only for a status in the 200–299
            // range, and the body is not read.
            return response.IsSuccessStatusCode;
        });
    }

    // GET: teams/{teamId}/remove_favorite - remove favorite team
    public virtual async Task<HttpResponseMessage> RemoveFavortieTeamAsync(string teamId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.RemoveFavoriteTeam(teamId);

            // The raw HttpResponseMessage is handed back, so the caller reads its status and owns
            // its disposal.
            return response;
        });
    }

    // GET: teams/{teamId}/opponents
    public virtual async Task<BaseResponse<List<TSTeam>>?> GetOpponentsAsync(string teamId, int page = 1, int perPage = 100)
    {
        // Unlike its neighbours, this method awaits the client directly without
        // GetHttpRequestResultAsync, so an exception from the call reaches the caller unchanged.
        var response = await api.GetOpponentsAsync(teamId, page, perPage);

        return response;
    }

    // POST: teams/{teamId}/opponent - create a new opponent.
    public virtual async Task<TSTeam> CreateOpponentAsync(string teamId, string opponentName)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // opponentName is sent as a plain string, and the created opponent is read from
            // Result.
            var response = await api.CreateOpponentAsync(teamId, opponentName);
            return response?.Result;
        });
    }
    #endregion

    #region Team Messages Endpoint

    // GET: teams/{teamId}/messages/
    public virtual async Task<List<TeamMessage>> GetTeamMessagesAsync (string teamId, int page, int perPage, string direction, string mailFolderName, string orderBy, string originatorType)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // All seven arguments are forwarded by position, so their order must stay in step with
            // the client method's parameters.
            var response = await api.GetTeamMessagesAsync(teamId, page, perPage, direction, mailFolderName, orderBy, originatorType);
            return response?.Result;
        });
    }

    // PUT: teams/{teamId}/messages/{messageId}
    public virtual async Task<TeamMessage> UpdateTeamMessageAsync(int messageId, UpdateTeamMessage body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // Only messageId and the body are sent, and the updated message is taken from Result.
            var response = await api.UpdateTeamMessageAsync(messageId, body);

            return response?.Result;
        });
    }

    // GET: teams/{ralradexTeamId}/articles
    public virtual async Task<List<TeamNewsArticle>> GetTeamNewsArticlesAsync(string teamRalradexId, int limit, int page)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamNewsArticlesAsync(teamRalradexId, limit, page);
            return response; // Does not have a Result wrapper
        });
    }
    // POST: teams/{teamId}/messages/
    public virtual async Task<TeamMessage> PostTeamMessageAsync(PostTeamMessage body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.PostTeamMessageAsync(body);

            return response?.Result;
        });
    }
    #endregion

    #region Galleries  (Media, Videos)

    // GET: /objects/{objectId}/photo_galleries
    public virtual async Task<List<TeamPhotoGallery>> GetTeamPhotoGalleriesAsync(string objectId, string objectType)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // Gallery lists come back without an envelope, so they are returned exactly as the
            // client gives them.
            var response = await api.GetTeamPhotoGalleriesAsync(objectId, objectType);

            return response;
        });
    }

    // GET: /galleries/{galleryId}/photos
    public virtual async Task<List<TeamGalleryPhoto>> GetTeamPhotoGalleryAsync(string galleryId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamPhotoGalleryAsync(galleryId);

            return response;
        });
    }

    // GET: /objects/{objectId}/video_galleries
    public virtual async Task<List<TeamVideoGallery>> GetTeamVideoGalleriesAsync(string objectId, string objectType)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamVideoGalleriesAsync(objectId, objectType);

            return response;
        });
    }

    // GET: /galleries/{galleryId}/videos
    public virtual async Task<List<TeamGalleryVideo>> GetTeamVideoGalleryAsync(string galleryId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamVideoGalleryAsync(galleryId);

            return response;
        });
    }

    // POST: S3 Signed Url
    public virtual async Task<AWSSignedUrl> PostS3SignedUrlAsync(string s3Key)
    {
        // As in GetOpponentsAsync, the client is awaited directly, so its exceptions are not
        // routed through the base helper.
        return await api.PostS3SignedUrlAsync(s3Key);
    }

    // POST: gallery_photos or gallery_videos
    public virtual async Task<TeamGalleryMedia?> PostGalleryMediaAsync(BaseGalleryMediaRequest body)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // Starts as null, so a body that is neither a photo nor a video request makes no
            // request and returns null.
            TeamGalleryMedia? response = null;

            // The runtime type of body picks the endpoint. The null test skips the video branch
            // once the photo branch has set a response, which only matters if one request type
            // derives from the other.
            if (body is GalleryPhotoMediaRequest && response == null)
            {
                response = await api.PostGalleryPhotoAsync(body);
            }

            // For example, a GalleryVideoMediaRequest fails the photo test, leaves response null
            // and is sent to PostGalleryVideoAsync.
            if (body is GalleryVideoMediaRequest && response == null)
            {
                response = await api.PostGalleryVideoAsync(body);
            }

            return response;
        });
    }

    // PUT: gallery_photos/{mediaId} or gallery_videos/{mediaId}
    public virtual async Task<TeamGalleryMedia?> UpdateGalleryMediaAsync(BaseGalleryMediaRequest body, string mediaId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // Uses the same dispatch as PostGalleryMediaAsync, passing mediaId to whichever update
            // endpoint is chosen. A body of neither type returns null without any call.
            TeamGalleryMedia? response = null;

            if (body is GalleryPhotoMediaRequest && response == null)
            {
                response = await api.UpdateGalleryPhotoAsync(body, mediaId);
            }

            if (body is GalleryVideoMediaRequest && response == null)
            {
                response = await api.UpdateGalleryVideoAsync(body, mediaId);
            }

            return response;
        });
    }

    // DELETE: gallery_photos/{mediaId} or gallery_videos/{mediaId}
    public virtual async Task<System.Threading.Tasks.TaskStatus> DeleteGalleryMediaItemAsync(string mediaId, bool isVideo)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            // isVideo alone chooses the endpoint: true deletes through the video endpoint and
            // false through the photo endpoint, with the same mediaId either way.
            if (isVideo)
                return await api.DeleteGalleryVideoAsync(mediaId);
            else
                return await api.DeleteGalleryPhotoAsync(mediaId);
        });

    }

    #endregion
}
