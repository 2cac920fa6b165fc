/*
 * Holds a plain IAB data category with id, name, description and group id.
 */
namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class IabDataCategoryModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string CustomGroupId { get; set; }
    }
}
