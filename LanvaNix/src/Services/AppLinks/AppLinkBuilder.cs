/*
 * Builds absolute deep-link URLs for teams, events and chats by filling named placeholders in a
 * relative route and resolving it against the configured base URL. It also asks the Firebase
 * dynamic links service to wrap a URI as a shareable link. The route templates are the same ones
 * AppLinkParser maps to Team, Event and Chat links, so built links parse back to those types.
 */
using System.Text;
using System.Threading.Tasks;
using System;
using LanvaNix.Services.AppLinks.Util;
using LanvaNix.Services.UriRouting;
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.AppLinks
{
    public static class AppLinkBuilder
    {
        /// <summary>
        /// Receives the value of AppLinkConfig.BaseDeepLinkUrl as it is when this type is
        /// initialized.
        /// </summary>
        private static readonly UriRouting.LinkBuilder LinkBuilder = new UriRouting.LinkBuilder(AppLinkConfig.BaseDeepLinkUrl);
        private static IFirebaseDynamicLinks DynamicLinksService { get; } = Locator.GetService<IFirebaseDynamicLinks>();

        private static string GetAbsoluteUrl(string relativeUrl) => LinkBuilder.GetAbsoluteUrl(relativeUrl);

        private static string GetAbsoluteUrl(string placeholderRelativeUrl, UriParams parameters)
        {
            var stringBuilder = new StringBuilder(placeholderRelativeUrl);
            foreach (var paramKey in parameters.Keys)
            {
                // Replaces every "{Key}" with its value, so "/team/{TeamId}/chats/{ChatId}" with
                // TeamId=7 and ChatId=42 becomes "/team/7/chats/42". A placeholder that has no
                // matching key stays in the text unchanged.
                stringBuilder.Replace($"{{{paramKey}}}", parameters[paramKey]);
            }

            return GetAbsoluteUrl(stringBuilder.ToString());
        }

        /// <summary>
        /// Returns a deep link constructed using the Firebase Dynamic Links API
        /// </summary>
        public static Task<Uri> CreateAppLink(string uri) => DynamicLinksService.CreateDeepLink(uri);

        public static string GetTeamDetailsUri(string teamId) => GetAbsoluteUrl(
          "/team/{TeamId}",
          new UriParams
          {
              { "TeamId", teamId }
          });

        public static string GetEventDetailsUri(string teamId, string eventId) => GetAbsoluteUrl(
          "/team/{TeamId}/events/{EventId}",
          new UriParams
          {
              { "TeamId", teamId },
              { "EventId", eventId }
          });

        public static string GetChatDetailsUri(string teamId, string chatId) => GetAbsoluteUrl(
          "/team/{TeamId}/chats/{ChatId}",
          new UriParams
          {
              { "TeamId", teamId },
              { "ChatId", chatId }
          });
    }
}
