using System.Diagnostics;
using ApiDefinitions;
using Foundation;
using ObjCRuntime;
using SafariServices;
using UIKit;

namespace MELLEVEX
{
    /// <summary>
    /// Internal wrapper for the MelleVexAuthenticator Objective-C protocol.
    /// </summary>
    internal sealed class MelleVexAuthenticatorWrapper : BaseWrapper, IMelleVexAuthenticator
    {
        /// <summary>
        /// Kept only while this type survives linking. The runtime uses this constructor to wrap a
        /// native object that conforms to the protocol but has no managed class of its own.
        /// </summary>
        [Preserve (Conditional = true)]
        public MelleVexAuthenticatorWrapper (NativeHandle handle, bool owns)
            : base (handle, owns)
        {
        }

        #region IMelleVexAuthenticator Implementation

        /// <summary>
        /// Refreshes the authentication token header.
        /// </summary>
        /// <returns>A MelleVexAuthHeader containing the header key and value.</returns>
        [Export ("refreshAuthTokenHeader")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public MelleVexAuthHeader RefreshAuthTokenHeader ()
        {
            // A nil reply from the native side comes back as null, so callers must handle a
            // missing header.
            return Runtime.GetNSObject<MelleVexAuthHeader> (Messaging.NativeHandle_objc_msgSend (Handle, Selector.GetHandle ("refreshAuthTokenHeader")));
        }

        /// <summary>
        /// Deletes any cached authentication token.
        /// </summary>
        [Export ("deleteCachedToken")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void DeleteCachedToken ()
        {
            Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("deleteCachedToken"));
        }

        /// <summary>
        /// An instance of NSLock used to guard access to the cached authentication token.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSLock Lock {
            // Each read sends a new message and returns the native object's own lock.
            [Export ("lock", ArgumentSemantic.Strong)]
            get { return Runtime.GetNSObject<NSLock> (Messaging.NativeHandle_objc_msgSend (Handle, Selector.GetHandle ("lock"))); }
        }

        /// <summary>
        /// The cached authentication token header.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public MelleVexAuthHeader CachedTokenHeader {
            // Each read asks the native side again. A nil header arrives as null.
            [Export ("getCachedTokenHeader")]
            get { return Runtime.GetNSObject<MelleVexAuthHeader> (Messaging.NativeHandle_objc_msgSend (Handle, Selector.GetHandle ("getCachedTokenHeader"))); }
        }

        #endregion
    }
}
