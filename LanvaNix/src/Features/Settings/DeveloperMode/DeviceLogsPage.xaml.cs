/*
 * Page bound to DeviceLogsViewModel, which it passes to the base page before loading its XAML.
 */
using LanvaNix._Common;

namespace LanvaNix.Features.Settings.DeveloperMode;

public partial class DeviceLogsPage : MauiContentPage<DeviceLogsViewModel>
{
	#region Constructors and Destructors

	public DeviceLogsPage(DeviceLogsViewModel viewModel) : base(viewModel)
	{
        InitializeComponent();
    }

	#endregion
}
