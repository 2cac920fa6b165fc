/*
 * Holds flags and text for showing and handling the legitimate-interest objection button.
 */
namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class LegIntSettings
    {
        public bool PAllowLI { get; set; }
        public bool PShowLegIntBtn { get; set; }
        public string PObjectLegIntText { get; set; }
        public string PObjectionAppliedText { get; set; }
        public string PRemoveObjectionText { get; set; }
    }
}
