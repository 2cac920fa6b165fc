using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Services.Salesforce;

/// <summary>
/// Keeps the account-recovery flag beside the marketing flag in the contact's attributes.
/// </summary>
public static class QuanenoPrivacyModeHelper
{
    public const string MarketingPreferenceAttribute = "marketing_push_pref";
    public const string AccountRecoveryPreferenceAttribute = "account_recovery_pref";

    /// <summary>
    /// Once the marketing flag is stored, the account-recovery flag is saved too (as "True") if it
    /// is missing.
    /// </summary>
    public static void SaveCustomAttributeForAccountRecoveryIfNeeded()
    {
        _ = SaveAsync();

        static async Task SaveAsync()
        {
            try
            {
                var attributes = await QuanenoManager.GetCustomAttributesAsync();
                if (attributes != null && attributes.ContainsKey(MarketingPreferenceAttribute)
                    && !attributes.ContainsKey(AccountRecoveryPreferenceAttribute))
                {
                    QuanenoManager.SetCustomAttributes(new() { [AccountRecoveryPreferenceAttribute] = true.ToString() });
                }
            }
            catch (System.Exception ex)
            {
                ex.ReportNonFatalException();
            }
        }
    }
}
