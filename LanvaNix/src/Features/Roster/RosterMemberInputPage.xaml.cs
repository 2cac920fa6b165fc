/*
 * Hosts the roster member input form and shows or closes bottom sheets for choosing position and
 * gender when its view model calls back through the page it registers.
 */
using LanvaNix.Features.Roster.BottomSheet;
using LanvaNix._Common;
using CommunityToolkit.Maui.Views;

namespace LanvaNix.Features.Roster
{
    public partial class RosterMemberInputPage : MauiContentPage<RosterMemberInputViewModel>
    {
        PositionsBottomSheet _positionsBottomSheet;
        RosterGenderSelectionBottomSheet _genderSelectionBottomSheet;
        public RosterMemberInputPage(RosterMemberInputViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
            // Gives the view model a reference to this page so it can request the bottom sheets
            // below.
            this.ViewModel.ViewManager = this;
        }

        public virtual void ShowPositionsBottomView()
        {
            _positionsBottomSheet = new PositionsBottomSheet();

            BottomSheetsService.Show(_positionsBottomSheet);

        }

        /// <summary>
        /// Closing acts on the sheet stored by the latest show call, because each show replaces
        /// that stored instance.
        /// </summary>
        public virtual void GenderBottomView(bool show)
        {
            if (show)
            {
                _genderSelectionBottomSheet = new RosterGenderSelectionBottomSheet();
               
                BottomSheetsService.Show(_genderSelectionBottomSheet);
            }
            else
            {
                BottomSheetsService.Close(_genderSelectionBottomSheet);
            }
        }
    }
}
