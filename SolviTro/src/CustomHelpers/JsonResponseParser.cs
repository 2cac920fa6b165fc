/*
 * Builds a ServerDataModel from the raw API response, deserializing the banner JSON with
 * Newtonsoft when that text is present.
 */
using Newtonsoft.Json;
using SolviTro.Models;
using SolviTro.Models.BannerAPI;

namespace SolviTro.CustomHelpers;

internal class JsonResponseParser
{
    internal static ServerDataModel GetServerDataFromAPIResponse(CmpApiResponseModel cmpApiResponse)
    {
        var serverData = new ServerDataModel();
        try
        {
            // A null or empty banner string leaves BannerData unset but still returns a model.
            if (!string.IsNullOrEmpty(cmpApiResponse.BannerApiResponse))
                serverData.BannerData = GetBannerAPIModelFromString(cmpApiResponse.BannerApiResponse);
            return serverData;
        }
        catch
        {
            // Any failure, such as bad JSON rethrown by the helper or a null response, gives null
            // instead of a partly filled model.
            return null;
        }
    }

    private static BannerAPIModel? GetBannerAPIModelFromString(string jsonString)
    {
        try
        {
            return JsonConvert.DeserializeObject<BannerAPIModel>(jsonString);
        }
        catch
        {
            throw;
        }
    }
}
