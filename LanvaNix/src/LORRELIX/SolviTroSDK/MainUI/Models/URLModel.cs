/*
 * Holds three strings: a language id, Privacy and LegIntClaim.
 */
namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class UrlModel
    {
        public string LangId { get; set; }
        public string Privacy { get; set; }
        public string LegIntClaim { get; set; }
    }
}
