/*
 * Exposes persona and listener calls of an injected Refit API and unwraps each response's Result.
 * Every method except the resend-invite one passes its call as a lambda to the inherited
 * GetHttpRequestResultAsync, so the base class decides how the request runs and what reaches the
 * caller. The api field is set once in the constructor and used by every call.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Refit;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Services;

public class SEUserPersonaRefitProviderService : BaseRefitProviderService
{
    protected ISEUserPersonaRefitService api;

    public SEUserPersonaRefitProviderService(ISEUserPersonaRefitService api)
    {
        this.api = api;
    }

    public virtual async Task<List<Persona>> GetPersonaAsync()
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var result = await api.GetPersonaAsync();
            return result.Result;
        });
    }

    public virtual async Task<Persona?> GetPersonaByIdAsync(string userId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var result = await api.GetPersonaByIdAsync(userId);
            // A null response gives a null persona here rather than an exception.
            return result?.Result;
        });
    }

    public virtual async Task<List<Persona>> GetUserPersonasByIdAsync(string userId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var result = await api.GetUserPersonasByIdAsync(userId);
            return result.Result;
        });
    }

    public virtual async Task<Persona?> UpdateUserPersonaProfileByIdAsync(string userId, Persona personaUpdateRequest)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var result = await api.UpdateUserPersonaProfileByIdAsync(userId, personaUpdateRequest);
            return result.Result;
        });
    }

    public virtual async Task<PersonaListener?> PostPersonaListeneesAsync(AddGuardianRequest addGuardianRequest)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var result = await api.PostPersonaListeneesAsync(addGuardianRequest);
            return result?.Result;
        });
    }
    
    public virtual async Task<int> DeletePersonaListeneesByIdAsync(int id)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            await api.DeletePersonaListeneesByIdAsync(id); //no return from API call
            // The id passed in becomes the result, e.g. 42 in gives 42 out.
            return id;
        });
    }
    
    public virtual async Task<bool> PersonaListeneeInviteResendInviteByIdAsync(string memberId)
    {
        // Calls the API directly, outside GetHttpRequestResultAsync, so any exception from the
        // call reaches the caller unchanged; true means only that a non-null response came back.
        var result = await api.PersonaListeneeInviteResendInviteByIdAsync(memberId);
        return result != null;
    }
}
