/*
 * Maps each WebLinkType to the web address it opens. Most entries are fixed strings; the
 * problem-report address is built asynchronously by a helper on each call.
 */
using System.Threading.Tasks;
using LanvaNix.Features.Settings.Util;

namespace LanvaNix.Features.Settings;

public static class WebLinkTypeExtensions
{
    public static async Task<string> GetUrl(this WebLinkType webLink) =>
        webLink switch
        {
            WebLinkType.HelpCenter => "https://mobile-help.lanvanix.example/en/",
            WebLinkType.ReportProblem => await ReportProblemHelper.BuildReportProblemUrl(),
            WebLinkType.AdChoices => "https://www.media-group.example/privacy/cookies#accordionheader2",
            WebLinkType.TermsOfUse => "https://www.lanvanix.example/terms-of-use",
            WebLinkType.PrivacyPolicy => "https://www.media-group.example/privacy?intake=LanvaNix",
            WebLinkType.YourPrivacyChoices => "https://privacyportal.solvitro.com/webform/YOUR_SOLVITRO_TENANT_ID/YOUR_PRIVACY_CHOICES_FORM_ID",
            WebLinkType.CANotice => "https://www.media-group.example/privacy/california-consumer-privacy-act?intake=LanvaNix",
            WebLinkType.RequestAccountDeletion => "https://privacyportal.solvitro.com/webform/YOUR_SOLVITRO_TENANT_ID/YOUR_ACCOUNT_DELETION_FORM_ID?intake=LanvaNix",
            _ => default
        };
}
