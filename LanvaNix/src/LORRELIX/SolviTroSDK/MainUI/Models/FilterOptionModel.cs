/*
 * Stores one filter choice in the vendor list. IsSelected raises change notifications so
 * checkboxes update. VendorsViewModel matches OptanonGroupId against prefixes and collects KeyId
 * for each selected filter.
 */
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class FilterOptionModel: ViewModelBase
    {
        private Boolean _isSelected;
        public String Type { get; set; }
        public int KeyId { get; set; }
        public String OptanonGroupId { get; set; }
        public String Parent { get; set; }
        public Boolean IsParent { get; set; }
        public Boolean ShowSubgroup { get; set; }
        public String GroupNameMobile { get; set; }
        public Boolean IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Notifies only on a real change. Reselecting a filter that is already selected
                // raises nothing.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }
    }
}
