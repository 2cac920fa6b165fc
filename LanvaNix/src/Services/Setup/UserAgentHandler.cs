/*
 * Stamps every outgoing request with app and device details before passing it to the inner
 * handler.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace LanvaNix.Services.Setup
{
    public class UserAgentHandler : DelegatingHandler
    {
        public UserAgentHandler(HttpMessageHandler? innerHandler = null)
            : base(innerHandler ?? new HttpClientHandler())
        {}

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var deviceOs = DeviceInfo.Platform.ToString();
            var deviceOsVersion = DeviceInfo.VersionString;

            var appName = AppInfo.Name;
            var appVersion = AppInfo.VersionString;
            var appPackageName = AppInfo.PackageName;
            var appBuildNumber = AppInfo.BuildString;

            // E.g. app "Demo" 2.1.0, package "com.demo", build 57 on Android 14 gives "Demo/2.1.0
            // (com.demo; build:57; Android 14)".
            var userAgent = $"{appName}/{appVersion} ({appPackageName}; build:{appBuildNumber}; {deviceOs} {deviceOsVersion})";
            // Added to any User-Agent already on the request; the three X-Mobile-App headers carry
            // the name, version and build separately.
            request.Headers.UserAgent.ParseAdd(userAgent);
            request.Headers.Add("X-Mobile-App-Name", appName);
            request.Headers.Add("X-Mobile-App-Version", appVersion);
            request.Headers.Add("X-Mobile-App-Build", appBuildNumber);
            
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
