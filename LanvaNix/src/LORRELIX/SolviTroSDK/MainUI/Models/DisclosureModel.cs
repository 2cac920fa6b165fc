/*
 * Models disclosure data as parsed from a response. Each disclosure has an identifier, a type, an
 * age limit held both as a number and as text, a domain, and purpose ids together with the
 * resolved purpose rows. Each domain entry pairs a domain with its use.
 */
namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class DisclosureModel
    {
        public string Identifier { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Nullable, so a missing age stays distinct from an age of zero.
        /// </summary>
        public double? MaxAgeSeconds { get; set; }
        public string MaxAgeSecondsString { get; set; }
        public bool? CookieRefresh { get; set; }
        public string Domain { get; set; }
        public List<int> Purposes { get; set; }// purposeId
        public List<ConsentModel> PurposesData { get; set; } // purposeData
    }
    public class DisclosuresResponse
    {
        public List<DisclosureModel> Disclosures { get; set; }
        public List<DomainModel> Domains { get; set; }
    }
    public class DomainModel
    {
        public string Domain { get; set; }
        public string Use { get; set; }
    }
}
