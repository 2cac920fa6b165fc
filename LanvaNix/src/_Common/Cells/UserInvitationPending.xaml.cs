/*
 * Content view that loads its XAML layout, then binds it to a new, per-instance
 * UserInvitationPendingModel.
 */
namespace LanvaNix._Common.Cells;

public partial class UserInvitationPending : ContentView {

    #region Constructors

    public UserInvitationPending() {
        InitializeComponent();
        BindingContext = new UserInvitationPendingModel();
    }

    #endregion

}
