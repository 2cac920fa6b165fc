/*
 * Builds the developer-mode list of device and account identifiers, where each row shows one value
 * as its subtitle and copies it to the clipboard when tapped. LoadPageAsync replaces Items with
 * the two rows that come from the injected services, then appends four more rows from
 * QuanenoConfigFactory and DeviceLogs, so the page shows six rows in a fixed order. Every row
 * shares CopyToClipboardAction, which reads the tapped row's Subtitle.
 * DeviceLogsItemTemplateSelector picks the single template used for these GenericSimpleViewItem
 * rows.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using AsyncAwaitBestPractices;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.CellComponents.Models;
using LanvaNix.Helpers;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Platforms;
using LanvaNix.Services.Salesforce;

namespace LanvaNix.Features.Settings.DeveloperMode
{
    public partial class DeviceLogsViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept in fields so LoadPageAsync can read the current user and device id each time the
        /// page loads, not only at construction.
        /// </summary>
        protected AuthenticationService authenticationService;
        protected DeviceInfoService deviceInfoService;

        public DeviceLogsViewModel(AuthenticationService authenticationService, DeviceInfoService deviceInfoService)
        {
            // Rejects null services here, so a null surfaces when the view model is built rather
            // than later inside LoadPageAsync, where the catch block would only report it.
            ArgumentNullException.ThrowIfNull(authenticationService);
            ArgumentNullException.ThrowIfNull(deviceInfoService);

            this.authenticationService = authenticationService;
            this.deviceInfoService = deviceInfoService;
        }
        
        /// <summary>
        /// The generated Items property raises change notification, so assigning a new collection
        /// makes the bound list redraw, and later Add calls update it row by row.
        /// </summary>
        [ObservableProperty]
        [NotNull]
        ObservableCollection<GenericSimpleViewItem>? items;

        /// <summary>
        /// Any exception is reported and swallowed, so the page still loads; rows already added
        /// stay visible, and if the failure comes before Items is assigned, the previous collection
        /// (null on first load) is kept.
        /// </summary>
        protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            try
            {
                // The user may be null, which leaves the UUID row with an empty subtitle; that row
                // still shows its indicator, unlike the others, which hide it when their value is
                // blank.
                var authUser = await authenticationService.GetAuthenticatedUserAsync();
                
                // A fresh collection on each load prevents rows from doubling when the page is
                // reloaded.
                Items = new ObservableCollection<GenericSimpleViewItem>(
                    [
                        new GenericSimpleViewItem
                        {
                            Title = "User UUID",
                            Subtitle = authUser?.Uuid,
                            LabelIconSource = ImageResourceManager.Instance.Settings,
                            IndicatorIconSource = ImageResourceManager.Instance.Info,
                            ShowIndicator = true,
                            ShowLabelIcon = true,
                            TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                        },
                        new GenericSimpleViewItem
                        {
                            Title = "Firebase device id",
                            Subtitle = deviceInfoService.DeviceId,
                            LabelIconSource = ImageResourceManager.Instance.Settings,
                            IndicatorIconSource = ImageResourceManager.Instance.Info,
                            ShowIndicator = !string.IsNullOrWhiteSpace(deviceInfoService.DeviceId),
                            ShowLabelIcon = true,
                            TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                        },
                    ]);

                // The flag is true outside production, so the App ID and Access Token rows reflect
                // the environment the app is running in.
                var quanenoConfig = QuanenoConfigFactory.CreateConfig(!CommonPlatformsUtil.IsProd);
                Items.Add(
                    new GenericSimpleViewItem
                    {
                        Title = "QUANENO App ID",
                        Subtitle = quanenoConfig.AppId,
                        LabelIconSource = ImageResourceManager.Instance.Settings,
                        IndicatorIconSource = ImageResourceManager.Instance.Info,
                        ShowIndicator = !string.IsNullOrWhiteSpace(quanenoConfig.AppId),
                        ShowLabelIcon = true,
                        TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                    });

                Items.Add(
                    new GenericSimpleViewItem
                    {
                        Title = "QUANENO Access Token",
                        Subtitle = quanenoConfig.AccessToken,
                        LabelIconSource = ImageResourceManager.Instance.Settings,
                        IndicatorIconSource = ImageResourceManager.Instance.Info,
                        ShowIndicator = !string.IsNullOrWhiteSpace(quanenoConfig.AccessToken),
                        ShowLabelIcon = true,
                        TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                    });

                // Shows whatever error text DeviceLogs recorded; the indicator appears only when
                // that text is not blank, so an empty row means no error was stored.
                Items.Add(
                    new GenericSimpleViewItem
                    {
                        Title = "QUANENO Initialization Error",
                        Subtitle = DeviceLogs.QUANENOError,
                        LabelIconSource = ImageResourceManager.Instance.Settings,
                        IndicatorIconSource = ImageResourceManager.Instance.Info,
                        ShowIndicator = !string.IsNullOrWhiteSpace(DeviceLogs.QUANENOError),
                        ShowLabelIcon = true,
                        TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                    });

                Items.Add(
                    new GenericSimpleViewItem
                    {
                        Title = "Push Token",
                        Subtitle = DeviceLogs.PushToken,
                        LabelIconSource = ImageResourceManager.Instance.Settings,
                        IndicatorIconSource = ImageResourceManager.Instance.Info,
                        ShowIndicator = !string.IsNullOrWhiteSpace(DeviceLogs.PushToken),
                        ShowLabelIcon = true,
                        TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                    });
                
                Items.Add(
                    new GenericSimpleViewItem
                    {
                        Title = "Apns Token",
                        Subtitle = DeviceLogs.ApnsToken,
                        LabelIconSource = ImageResourceManager.Instance.Settings,
                        IndicatorIconSource = ImageResourceManager.Instance.Info,
                        ShowIndicator = !string.IsNullOrWhiteSpace(DeviceLogs.ApnsToken),
                        ShowLabelIcon = true,
                        TapCommand = new AsyncRelayCommand<GenericSimpleViewItem>(CopyToClipboardAction),
                    });
            }
            catch (Exception ex)
            {
                // Reported as non-fatal so a failure in one value source doesn't crash the
                // settings screen.
                ex.ReportNonFatalException();
            }
        }

        /// <summary>
        /// The clipboard write is awaited before the toast is built, so the message appears only
        /// after the copy succeeded. For a subtitle of abc the toast reads "(abc): has been copied
        /// to the clipboard". A null row passes null text to the clipboard.
        /// </summary>
        async Task CopyToClipboardAction(GenericSimpleViewItem simpleCell)
        {
            await Clipboard.SetTextAsync(simpleCell?.Subtitle);
            var toast = Toast.Make($"({simpleCell?.Subtitle}): has been copied to the clipboard", textSize: 14);
            // The toast is not awaited; SafeFireAndForget runs it in the background and keeps its
            // exceptions from escaping the command.
            toast.Show().SafeFireAndForget();
        }
    }
    
    /// <summary>
    /// A row whose tap action is supplied by the caller as a callback that receives the Description
    /// text.
    /// </summary>
    public class DeviceLogsViewItem : ViewItem
    {
        Command? copyToClipboardCommand;

        public string? Title { get; set; }
        public string? Description { get; set; }

        public Action<string>? CopyToClipboardAction { get; set; }
        /// <summary>
        /// The command is created on first access and the same instance is returned afterwards; if
        /// no callback is set, executing it does nothing.
        /// </summary>
        public Command CopyToClipboardCommand => copyToClipboardCommand ??= new Command(() =>
        {
            CopyToClipboardAction?.Invoke(Description);
        });
    } 

    public class DeviceLogsItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate? DeviceLogsTemplate { get; set; }

        /// <summary>
        /// Only GenericSimpleViewItem is matched; any other item type, DeviceLogsViewItem included,
        /// throws, and a match returns null if DeviceLogsTemplate was never assigned.
        /// </summary>
        protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
        {
            return item switch
            {
                GenericSimpleViewItem _ => DeviceLogsTemplate,
                _ => throw new InvalidDataException($"Template not found for: {item.GetType()}")
            };
        }
    } 
}
