using LanvaNix._Common;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using LanvaNix._Common.toastmessage;
using LanvaNix.Features.Shared.Components;
using LanvaNix.Features.Stats.Cells;
using DevExpress.Maui.DataGrid;
#if IOS
using UIKit;
#endif

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls); this one sets a CustomStatsTab that RosterMemberDetailsPage.xaml lacks
    public RosterMemberDetailsPage(RosterMemberDetailsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        
        if (viewModel.Team?.MainSeason?.HasStats == true)
        {
            CustomStatsTab.IsVisible = true;
        }
        else
        {
            CustomStatsTab.IsVisible = false;
        }
    }
#endif

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        ViewModel.Reinitialize();
    }

    public void OnCustomStatsTabTapped(object sender, EventArgs e)
    {
        var imageName = ViewModel.RosterMember?.Photo?.Thumbnails?.LastOrDefault()?.Url;
                if (ViewModel.RosterMember?.ContactImmediately == true)
                {
                    switch (ViewModel.RosterMember?.ContactMethod)
                    {
                        case ProfileBadgeChoice.message:
                            ViewModel?.MyModerator?.CommandMessaging
                                .Execute(ViewModel?.RosterMember?.RosterPreferenceMyClientId);
                            break;
                        case ProfileBadgeChoice.chat:
                            ViewModel?.MyModerator?.CommandChat.Execute(ViewModel?.RosterMember);
                            break;
                        case ProfileBadgeChoice.email:
                            ViewModel?.OpenURL.Execute("mailto:" + ViewModel.RosterMember.ContactEmail);
                            break;
                        case ProfileBadgeChoice.@object:
                            ViewModel?.MyModerator?.CommandLink.Execute(ViewModel?.RosterMember?.LinkPath);
                            break;
                       
                    }
                }
                else
                {
                    if (ViewModel.RosterMember?.User != null)
                    {
                        ViewModel.MyModerator?.CommandUserDetail?.Execute(ViewModel.RosterMember?.User);
                    }
                    else
                    {
                        if (ViewModel.RosterMember?.LinkPath.IsNotNullAndNotEmpty() == true)
                        {
                            ViewModel.MyModerator?.CommandLink.Execute(ViewModel.RosterMember?.LinkPath);
                        }
                        else ToastMessage.MessageStatic("Not a user");   
                    }
                }
    }
    
    
      public void OnCustomSummaryStatsTabTapped(object sender, EventArgs e)
      {
          var imageName = ViewModel.RosterMember?.Photo?.Thumbnails?.LastOrDefault()?.Url;
          if (ViewModel.RosterMember?.ContactImmediately == true)
          {
              switch (ViewModel.RosterMember?.ContactMethod)
              {
                  case ProfileBadgeChoice.message:
                      ViewModel?.MyModerator?.CommandMessaging
                          .Execute(ViewModel?.RosterMember?.RosterPreferenceMyClientId);
                      break;
                  case ProfileBadgeChoice.chat:
                      ViewModel?.MyModerator?.CommandChat.Execute(ViewModel?.RosterMember);
                      break;
                  case ProfileBadgeChoice.email:
                      ViewModel?.OpenURL.Execute("mailto:" + ViewModel.RosterMember.ContactEmail);
                      break;
                  case ProfileBadgeChoice.@object:
                      ViewModel?.MyModerator?.CommandLink.Execute(ViewModel?.RosterMember?.LinkPath);
                      break;
                 
              }
          }
          else
          {
              if (ViewModel.RosterMember?.User != null)
              {
                  ViewModel.MyModerator?.CommandUserDetail?.Execute(ViewModel.RosterMember?.User);
              }
              else
              {
                  if (ViewModel.RosterMember?.LinkPath.IsNotNullAndNotEmpty() == true)
                  {
                      ViewModel.MyModerator?.CommandLink.Execute(ViewModel.RosterMember?.LinkPath);
                  }
                  else ToastMessage.MessageStatic("Not a user");   
              }
          }
      }
}
