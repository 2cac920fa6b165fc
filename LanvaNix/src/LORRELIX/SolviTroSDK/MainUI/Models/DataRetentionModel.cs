/*
 * Carries IAB retention data as raw JObject sections plus a standard retention number, where -1
 * means unset.
 */
using Newtonsoft.Json.Linq;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class DataRetentionModel
    {
        public JObject Purposes { get; set; } = null;
        public JObject Features { get; set; } = null;
        public JObject SpecialFeatures { get; set; } = null;
        public JObject SpecialPurposes { get; set; } = null;
        public int StdRetention { get; set; } = -1;
    }
}
