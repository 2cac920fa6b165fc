using System;
using System.Threading.Tasks;
using SolviTro.Models;

namespace SolviTro.Interfaces
{
    /// <summary>
    /// Calls the CMP API: the banner data and the files (logos) it points to.
    /// </summary>
    public interface IWebService
    {
        Task<CmpApiResponseModel> GetCMPData(RequestHeaderModel requestHeader, bool syncProfile = false);
        Task<byte[]> DownloadFile(Uri uri);
    }
}
