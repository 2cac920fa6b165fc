/*
 * Turns incoming URI strings into AppLink objects and raises AppLinkOpened for them, or holds them
 * back until a named event happens. TryOpenAppLink checks the URI, tests its scheme and authority
 * against UriFilter, asks the IAppLinkParser for a route match, and lets ShouldOpenAppLink veto
 * the result. It then raises AppLinkOpened through the overridable InvokeAppLinkOpened. Any
 * exception along the way goes to AppLinkError, not to the caller. Deferred links are kept per
 * event id until HandleDeferredAppLinks opens them, or until CancelDeferredAppLinks or Dispose
 * drops them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.ApplicationModel;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.AppLinks.Models;

namespace LanvaNix.Services.AppLinks.Impl
{
    public class AppLinkService : IAppLinkService, IDisposable
    {
        protected IAppLinkParser AppLinkParser { get; }

        protected DeferredAppLinkCollection DeferredAppLinks { get; }

        public bool AppLinkingEnabled { get; set; } = true;

        /// <summary>
        /// Maps an event id to the links waiting on it. AppLink defines no equality of its own, so
        /// a set only ignores the same instance added twice.
        /// </summary>
        protected class DeferredAppLinkCollection : Dictionary<string, ISet<AppLink>> { }

        public AppLinkService(IAppLinkParser appLinkParser)
        {
            AppLinkParser = appLinkParser ?? throw new ArgumentNullException(nameof(appLinkParser));
            DeferredAppLinks = new DeferredAppLinkCollection();
            // Installs the default filter, so only configured schemes and authorities pass unless
            // a caller replaces UriFilter or sets it to null.
            UriFilter = new AppLinkUriFilter();
        }

        #region IDisposable

        /// <summary>
        /// Be sure to call this method as soon as you have handled the deferred
        /// AppLinks to avoid memory leaks.
        /// </summary>
        public virtual void Dispose()
        {
            DeferredAppLinks.Clear();
        }

        #endregion

        #region IAppLinkService

        /// <invheritdoc />
        public IUriLinkFilter UriFilter { get; set; }

        /// <invheritdoc />
        public ShouldOpenAppLink ShouldOpenAppLink { get; set; }

        /// <invheritdoc />
        public virtual event EventHandler<AppLink> AppLinkOpened;

        /// <invheritdoc />
        public event EventHandler<Exception> AppLinkError;

        /// <invheritdoc />
        public bool TryOpenAppLink(string uri, out AppLink appLink)
        {
            try
            {
                // When linking is disabled, this returns false without raising AppLinkError.
                if (AppLinkingEnabled)
                {
                    appLink = GetAppLink(uri);
                    if (appLink != null)
                    {
                        // A null ShouldOpenAppLink delegate means the link opens. A false result
                        // becomes an exception, so a veto is reported through AppLinkError like
                        // any other failure.
                        var openApplink = ShouldOpenAppLink?.Invoke(appLink) ?? true;
                        if (!openApplink)
                        {
                            throw new AppLinkOpenCancelledException(appLink);
                        }

                        InvokeAppLinkOpened(appLink);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure is reported here and then swallowed, including a blank string, a
                // malformed URI or a veto. The method then returns false with appLink set to null.
                AppLinkError?.Invoke(this, e);
            }

            appLink = null;
            return false;
        }

        /// <invheritdoc />
        public virtual void DeferAppLinkUntil(AppLink appLink, string eventId)
        {
            // The first defer for an event id creates its set, and later defers for that id add to
            // the same set.
            if (DeferredAppLinks.TryGetValue(eventId, out var appLinks)) // already deferring on this event
            {
                appLinks.Add(appLink);
            }
            else // otherwise create a collection of AppLinks for this event
            {
                DeferredAppLinks.Add(eventId, new HashSet<AppLink> { appLink });
            }
        }

        /// <invheritdoc />
        public virtual void HandleDeferredAppLinks(string eventId)
        {
            if (DeferredAppLinks.TryGetValue(eventId, out var appLinks))
            {
                foreach (var al in appLinks)
                {
                    // Each link goes through the overridable InvokeAppLinkOpened, so a subclass's
                    // delivery rules still apply. The entry is then removed, so a second call with
                    // the same id does nothing.
                    InvokeAppLinkOpened(al);
                }

                DeferredAppLinks.Remove(eventId);
            }
        }

        /// <invheritdoc />
        public virtual void CancelDeferredAppLinks(string eventId)
        {
            DeferredAppLinks.Remove(eventId);
        }

        #endregion

        protected virtual bool IsAppLinkAllowed(string uriScheme, string uriAuthority)
        {
            // A null UriFilter allows every link. Otherwise the authority must be in the set
            // returned for the scheme, and an unsupported scheme gets an empty set, which rejects
            // the link.
            return UriFilter?.GetSupportedAuthorities(uriScheme).Contains(uriAuthority) ?? true;
        }

        protected virtual AppLink GetAppLink(string uriString) 
        {
            if (string.IsNullOrWhiteSpace(uriString))
            {
                throw new AppLinkInvalidException("uriString cannot be null or empty");
            }

            // Throws UriFormatException for relative or malformed strings, and TryOpenAppLink
            // reports that through AppLinkError. Authority includes any non-default port, so
            // "host:8080" will not match a bare host name.
            var uri = new Uri(uriString);
            var uriScheme = uri?.Scheme?.ToLower();
            var uriAuthority = uri?.Authority?.ToLower();

            // A URI with no host, such as "scheme:/path", has an empty authority and is rejected
            // here.
            if (uri == null || string.IsNullOrWhiteSpace(uriScheme) || string.IsNullOrWhiteSpace(uriAuthority))
            {
                throw new AppLinkInvalidException("uriString has an invalid scheme, authority, and/or path");
            }
            
            if (IsAppLinkAllowed(uriScheme, uriAuthority))
            {
                if (AppLinkParser.TryParseUri(uri, out var appLink))
                {
                    return appLink;
                }
            }

            // No matching AppLink
            return null;
        }

        protected virtual void InvokeAppLinkOpened(AppLink appLink)
        {
            // Handlers of this base class always run on the main thread.
            MainThread.BeginInvokeOnMainThread(() =>
                AppLinkOpened?.Invoke(this, appLink));
        }
    }
}
