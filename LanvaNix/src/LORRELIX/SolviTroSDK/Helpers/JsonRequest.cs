/*
 * Performs a GET with a new HttpClient and passes the numeric status code and body string to the
 * callback for any status. If anything throws, including the callback itself, the callback is
 * invoked with -1 and the exception message.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LORRELIX.SolviTroSDK.Helpers
{
    public class JsonRequest
    {
        public static async Task GetJson(string url, Action<int,object> callback)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    using (var response = await client.GetAsync(url))
                    {
                        var statusCode = (int)response.StatusCode;
                        var result = await response.Content.ReadAsStringAsync();
                        callback.Invoke(statusCode, result);
                    }
                }
            }
            catch (Exception ex)
            {
                callback.Invoke(-1, ex.Message);
            }
        }
    }
}
