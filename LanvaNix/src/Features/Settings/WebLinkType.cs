namespace LanvaNix.Features.Settings;

/// <summary>The web pages the settings screen links to.</summary>
public enum WebLinkType
{
    HelpCenter,
    ReportProblem,
    TermsOfUse,
    PrivacyPolicy,
    CANotice,
    YourPrivacyChoices,
    AdChoices,
    RequestAccountDeletion
}
