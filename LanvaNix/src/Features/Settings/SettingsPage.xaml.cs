/*
 * Settings page whose title comes from the localized resources. When the page loads, it adjusts
 * the height of its container view. Tapping the app version text enables developer mode on its
 * view model once HasTappedRequiredAmountOfTimes(10, 1000) returns true.
 */
using System;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Settings
{
    public partial class SettingsPage : MauiContentPage<SettingsViewModel>
    {
        public SettingsPage(SettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            Title = AppRes.Settings;
        }

        protected override void OnPageLoaded()
        {
            base.OnPageLoaded();

            containerView.CorrectFullScreenHeightiOSHack(44f, 0f);
        }

        private void AppVersionTextTapped(object sender, EventArgs e)
        {
            if (HasTappedRequiredAmountOfTimes(10, 1000))
            {
                // The null-conditional call skips the command when no view model is set, and
                // default passes a null command parameter.
                ViewModel?.EnableDevModeCommand.Execute(default);
            }
        }
    }
}
