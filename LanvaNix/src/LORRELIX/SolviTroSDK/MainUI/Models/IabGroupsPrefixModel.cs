/*
 * Holds the prefix strings that VendorsViewModel searches for inside filter group ids.
 */
namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class IabGroupsPrefixModel
    {
        public string Purpose { get; set; }
        public string SpecialPurpose { get; set; }
        public string Feature { get; set; }
        public string SpecialFeature { get; set; }
        public string Stack { get; set; }
    }
}
