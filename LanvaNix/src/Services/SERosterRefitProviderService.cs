/*
 * Exposes roster, persona, invitation and sport calls as typed async methods over an
 * ISERosterRefitService client. Each method passes a lambda to the inherited
 * GetHttpRequestResultAsync, and that lambda awaits one API call. In every method except
 * GetSportsAsync, the lambda returns the Result property of the response; GetSportsAsync returns
 * the API value as it comes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Services
{
    public class SERosterRefitProviderService : BaseRefitProviderService
    {
        protected ISERosterRefitService api;
        /// <summary>
        /// The api argument is stored as given and used by every method, so it must not be null.
        /// </summary>
        public SERosterRefitProviderService(ISERosterRefitService api)
        {
            this.api=api;
        }
        public virtual async Task<Model.Roster> GetTeamRosterByIdAsync(string id)
        {
            return await GetHttpRequestResultAsync<Model.Roster>(async () =>
            {
                // The null-conditional turns a null response into a null Roster instead of an
                // exception inside the lambda. The delete and remind calls below do the same.
                return (await api.GetTeamsRosterByIdAsync(id))?.Result;
            });
        }
        public virtual async Task<Model.Roster> DeleteRosteredPersonaByIdAsync(string id)
        {
            return await GetHttpRequestResultAsync<Model.Roster>(async () =>
            {
                return (await api.DeleteRosteredPersonaByIdAsync(id))?.Result;
            });
        }

        public virtual async Task<RosterInviteRemindResponse> RosterInviteRemindByIdAsync(string id)
        {
            return await GetHttpRequestResultAsync<RosterInviteRemindResponse>(async () =>
            {
                return (await api.RosterInviteRemindByIdAsync(id))?.Result;
            });
        }

        public virtual async Task<RosterInviteRemindResponse> UpdateRosteredPersonaEmailAddressAsync(string id, RosterInviteRemindResponse email)
        {
            return await GetHttpRequestResultAsync<RosterInviteRemindResponse>(async () =>
            {
                // This method and the ones below read Result without a null check, so the API
                // response must not be null here.
                return (await api.UpdateRosteredPersonaEmailAddressAsync(id, email)).Result;
            });
        }

        public virtual async Task<RosterInviteRemindResponse> AddRosteredPersonaEmailAddressAsync(string id, RosterInviteRemindResponse email)
        {
            return await GetHttpRequestResultAsync<RosterInviteRemindResponse>(async () =>
            {
                return (await api.AddRosteredPersonaEmailAddressAsync(id, email)).Result;
            });
        }

        public virtual async Task<RosterPersona> UpdateRosteringPersonaByIdAsync(string id, RosteringPersonaRequest updatedPersona)
        {
            return await GetHttpRequestResultAsync<RosterPersona>(async () =>
            {
                return (await api.UpdateRosteringPersonaByIdAsync(id,updatedPersona)).Result;
            });
        }

        public virtual async Task<RosterPersona>AddRosteredPersonaAsync(RosteringPersonaRequest updatedPersona)
        {
            return await GetHttpRequestResultAsync<RosterPersona>(async () =>
            {
                return (await api.AddRosteredPersonaAsync(updatedPersona)).Result;
            });
        }

        public virtual async Task<List<SportPosition>> GetSportPositionsAsync(int sportId)
        {
            return await GetHttpRequestResultAsync<List<SportPosition>>(async () =>
            {
                return (await api.GetSportPositionsAsync(sportId)).Result;
            });
        }

        /// <summary>
        /// The sport list comes straight from the client call with no Result unwrapping, so that
        /// call's own return value must fit List&lt;Model.Sport&gt;.
        /// </summary>
        public virtual async Task<List<Model.Sport>> GetSportsAsync()
        {
            return await GetHttpRequestResultAsync<List<Model.Sport>>(async () =>
            {
                return await api.GetSportsAsync();
            });
        }

        public virtual async Task<RosteringPersona> RosteringPersonasByIdAsync(string id)
        {
            return await GetHttpRequestResultAsync<RosteringPersona>(async () =>
            {
                // Passes true for all five boolean arguments after the id.
                return (await api.RosteringPersonasByIdAsync(id,true,true,true,true,true)).Result;
            });
        }
    }
}
