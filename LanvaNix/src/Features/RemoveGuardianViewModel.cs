/*
 * Shows a persona's listeners as selectable rows and deletes the selected ones. LoadPageAsync
 * builds the rows on the main thread and resets removingTheseGuardians. Each tap toggles a row's
 * Selected flag and adds its listener to that list or removes it. RemoveGuardian sends one delete
 * request per selected listener concurrently, drops the returned ids from
 * AccountPersona.PersonaListeners, and then broadcasts a GuardedAccountUpdateItemMessage.
 * AccountPersona arrives as the "Persona" query parameter.
 */
using LanvaNix.Features.Account.GuardedAccount;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace LanvaNix.Features;

[QueryProperty(nameof(AccountPersona), nameof(Persona))]
public partial class RemoveGuardianViewModel: BaseViewModel
{
    [ObservableProperty] ObservableCollection<RemoveGuardianViewItem> removeGuardianItems;

    public Persona AccountPersona { get; set; }

    /// <summary>
    /// Created only when the persona has listeners; otherwise it stays null, and both tapping and
    /// removing then do nothing with it.
    /// </summary>
    protected List<PersonaListener> removingTheseGuardians;

    /// <summary>
    /// Created lazily on first access and reused afterwards.
    /// </summary>
    public ICommand RemoveGuardianCommand => removeGuardianCommand ??= new Command(RemoveGuardian);
    Command removeGuardianCommand;

    protected SEUserPersonaRefitProviderService PersonaProvider { get; }

    public RemoveGuardianViewModel(SEUserPersonaRefitProviderService personaProvider)
    {
        PersonaProvider = personaProvider ?? throw new ArgumentNullException(nameof(personaProvider));
        ShowsProgressIndicator = false;
    }

    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            var removeGuardianViewItems = new List<RemoveGuardianViewItem>();

            if (AccountPersona?.PersonaListeners?.Count > 0)
            {
                removingTheseGuardians = new List<PersonaListener>();
                foreach (var guardian in AccountPersona.PersonaListeners)
                {
                    // The name falls back from full name to email address to ListeneeEmailAddress,
                    // and it can be null if all three are missing.
                    var guardianName = guardian?.User?.FirstLastName ?? guardian?.EmailAddress?.Address ?? guardian?.ListeneeEmailAddress;
                    removeGuardianViewItems.Add(new RemoveGuardianViewItem
                    {
                        UserName = guardianName,
                        Selected = false,
                        Guardian = guardian,
                        TapCommand = new RelayCommand<RemoveGuardianViewItem>(GuardianSelected)
                    });
                }
            }

            // Assigning a new collection raises change notification; with no listeners the list is
            // empty.
            RemoveGuardianItems = new ObservableCollection<RemoveGuardianViewItem>(removeGuardianViewItems);
        });
        // The rows are built in queued main-thread work, so this task completes before they exist.
        return Task.CompletedTask;
    }

    protected virtual void GuardianSelected(ViewItem viewItem)
    {
        if (viewItem is RemoveGuardianViewItem removeGuardianViewItem)
        {
            var guardian = removeGuardianViewItem?.Guardian;
            // Toggle example: tapping an unselected row selects it and adds its listener, and a
            // second tap deselects it and removes the listener.
            var selectedValue = !removeGuardianViewItem.Selected;
            if (selectedValue)
                removingTheseGuardians?.Add(guardian);
            else
                removingTheseGuardians?.Remove(guardian);
            
            removeGuardianViewItem.Selected = selectedValue;
        }
    }

    protected virtual void RemoveGuardian()
    {
        ExecuteTaskWithLoading(async () =>
        {
            // Null entries are skipped, and ToList starts one delete request per selected listener
            // immediately.
            var removeGuardianTasks = removingTheseGuardians?.Where(x=>x != null)
                                                            .Select(x=>PersonaProvider.DeletePersonaListeneesByIdAsync(x.Id))
                                                            .ToList() ?? new ();

            if (removeGuardianTasks.Count > 0)
            {
                // Awaits all deletes together; if any fails, WhenAll throws and the persona's
                // listener list is left unchanged.
                var removedGuardiansUserIds = await Task.WhenAll(removeGuardianTasks);
                if (removedGuardiansUserIds.Length > 0)
                {
                    if (AccountPersona?.PersonaListeners is { } currentGuardians)
                    {
                        // The returned values are used as listener ids. For example, ids 4 and 7
                        // removed from listeners 3, 4 and 7 leave only 3, and null entries are
                        // dropped as well.
                        var ids = new HashSet<int>(removedGuardiansUserIds);
                        var refreshedGuardians = currentGuardians.Where(x => x != null && !ids.Contains(x.Id)).ToList();
                        AccountPersona.PersonaListeners = refreshedGuardians;
                        // The listener list is replaced before the message is queued, so
                        // recipients reading AccountPersona see only the remaining listeners.
                        DeferProgressDependentAction(() =>
                        {
                            WeakReferenceMessenger.Default.Send(new GuardedAccountUpdateItemMessage(AccountPersona));
                        });
                    }
                }
            }
        });
        Navigation.NavigateBack();
    }
}
