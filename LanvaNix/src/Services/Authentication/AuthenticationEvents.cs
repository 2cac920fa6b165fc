/*
 * Declares the handler delegates for sign-in success, sign-in error, sign-out and
 * unauthorized-user events, each pairing a sender with its own event-args type.
 */
namespace LanvaNix.Services.Authentication
{
    public delegate void AuthenticationSuccessEventHandler(object sender, AuthenticationSuccessEventArgs e);

    public delegate void AuthenticationErrorEventHandler(object sender, AuthenticationErrorEventArgs e);

    public delegate void LogOutSuccessEventHandler(object sender, LogOutSuccessEventArgs e);

    public delegate void UnauthorizedUserErrorEventHandler(object sender, UnauthorizedUserEventArgs e);

    /// <summary>
    /// The organization roles that AuthenticationService reads from the user's role assignments.
    /// </summary>
    public enum OrganizationRole
    {
        /// <summary>
        /// Values are implicit, 0 to 4 in this order, so reordering changes their numbers.
        /// </summary>
        FinancialBilling,
        FinancialClientAdmin,
        OrgRoleGranter,
        WebsiteAdmin,
        OrgSettingsAdmin
    }
}
