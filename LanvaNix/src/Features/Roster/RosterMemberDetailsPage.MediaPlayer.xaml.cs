/*
 * Drives the roster member details screen: it plays the member's video, lets the user swipe
 * between members, loads data for the chosen position, and runs a polling loop that fills a
 * player-stats tile. Choosing a position or moving to another member reloads the video link and
 * rating through the view model and restarts the media element. It also clears the stat state,
 * cancels any earlier polling loop and starts a new one on a fresh CancellationTokenSource held in
 * _cts. The loop, HandleStatModule, asks the view model for the current stat once a second and
 * posts every change to bound collections onto the main thread. OnDisappearing cancels a running
 * loop and sets a flag so OnAppearing restarts it.
 */
using LanvaNix.Common.CrossCutting.Dependency;
using LanvaNix.Common.CrossCutting.Extensions.ControlExtensions;
using LanvaNix.Features.Home;
using LanvaNix.Resources;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.MediaElement;
using CommunityToolkit.Maui.Views;
using LanvaNix._Common;
using LanvaNix.Common.Utilities;

namespace LanvaNix.Features.Roster;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
    /// <summary>
    /// Set to true by LeftBtn_ClickedNextOrPreviousMember when the current member is the last entry
    /// in _eventFilter, which makes a "next" step wrap to index 0. Each button click clears it
    /// first.
    /// </summary>
    private bool _isLastMemberNextPrev = false;
    /// <summary>
    /// Copy of ViewModel.MemberList taken in OnBindingContextChanged. Navigation finds the current
    /// member in it by name. While it is null, the index helper returns -1.
    /// </summary>
    private List<RosterMemberModel>? _eventFilter = null;

    /// <summary>
    /// Read by the seeding step to hide the stat layout. It is set to true after each stat whose
    /// Number is above zero, set to false when queueStatCounter is 1, and reset by both position
    /// handlers.
    /// </summary>
    bool showStats;
    /// <summary>
    /// Keeps the fallback header build in the loop's else branch to one run per reset. It becomes
    /// true only once game times were found for the first stat.
    /// </summary>
    bool statFound;
    /// <summary>
    /// Passed to RosterPlayerCurrentStat on every poll. It advances only when a stat with Number
    /// above zero comes back.
    /// </summary>
    int queueStatCounter = 0;
    int currentStatIndex = 0;
    /// <summary>
    /// Owns the token of the current polling loop. Each start cancels the previous source before it
    /// replaces it, so the old loop ends at its next token check or delay.
    /// </summary>
    private CancellationTokenSource _cts;
    /// <summary>
    /// Records that OnDisappearing cancelled a loop that was still running, so that OnAppearing
    /// starts a replacement.
    /// </summary>
    private bool _resumeStatPolling;

    /// <summary>
    /// Looping makes the clip replay. Both handlers keep the view model's MediaProgress in step
    /// with the player position.
    /// </summary>
    public RosterMemberDetailsPage()
    {
        InitializeComponent();
        mediaElement.Loop = true;
        mediaElement.SeekRequested += MediaElement_SeekRequested;
        mediaElement.StateChanged += MediaElement_StateChanged;
    }

    /// <summary>
    /// A finalizer does not run on the UI thread, so detaching the handlers and disconnecting the
    /// platform handler are posted to the main thread.
    /// </summary>
    ~RosterMemberDetailsPage()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            mediaElement.SeekRequested -= MediaElement_SeekRequested;
            mediaElement.StateChanged -= MediaElement_StateChanged;
            mediaElement.Handler?.DisconnectHandler();
        });
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Polling restarts only when a live loop was cancelled on the way out. It runs on the
        // thread pool with a new token.
        if (_resumeStatPolling)
        {
            _resumeStatPolling = false;
            _cts = new CancellationTokenSource();
            var resumeToken = _cts.Token;
            _ = Task.Run(() => HandleStatModule(resumeToken), resumeToken);
        }
        // A link that fails IsValidUI stops the player instead of loading a source.
        if (ViewModel.CurrentMember.VideoLink.IsValidUI())
        {
            mediaElement.Source = (MediaSource)MediaSource.FromUri(ViewModel.CurrentMember.VideoLink);
            mediaElement.Play();
        }
        else
        {
            mediaElement.Stop();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // The flag is set only when the loop was still running, so a loop that was already
        // cancelled is not resumed on the next appearance.
        if (_cts is not null && !_cts.IsCancellationRequested)
        {
            _cts.Cancel();
            _resumeStatPolling = true;
        }
        // The source is cleared before Stop, so the page leaves no media loaded while it is
        // hidden.
        mediaElement.Source = null;
        mediaElement.Stop();
    }

    private void MediaElement_StateChanged(object sender, MediaStateChangedEventArgs e)
    {
        Logger.WriteConsoleAndDebug($"{nameof(MediaElement_StateChanged)}, New State = {e.NewState}");
        // The position is written in seconds straight into the backing field and MediaProgress is
        // notified. State changes and seeks therefore both refresh the bound progress.
        ViewModel.SetProperty(ref ViewModel._mediaprogress, mediaElement.Position.TotalSeconds, nameof(ViewModel.MediaProgress), force: true);
    }

    private void MediaElement_SeekRequested(object sender, MediaSeekRequestedEventArgs e)
    {
        Logger.WriteConsoleAndDebug($"{nameof(MediaElement_SeekRequested)}, Position = {e.Position}");
        ViewModel.SetProperty(ref ViewModel._mediaprogress, mediaElement.Position.TotalSeconds, nameof(ViewModel.MediaProgress), force: true);
    }

    /// <summary>
    /// Runs each time a view model is attached, and does nothing while ViewModel is null. It
    /// invokes the SortOrderChild click delegate directly to apply that sort in code.
    /// </summary>
    protected override async void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (ViewModel is not null)
        {
            Logger.WriteConsoleAndDebug($"Loading member's details");
            NavigationPage.SetHasNavigationBar(this, false);

            SortOrderChild.Clicked?.Invoke(SortOrderChild, new EventArgs());
            // With a single member there is nowhere to navigate, so the back and update buttons
            // are hidden. The swipe is also ignored when Count is not above 1.
            if (ViewModel.MemberList.Count == 1)
            {
                BtnRosterMemberPageBack.IsVisible = BtnModelUpdate.IsVisible = false;
            }

            // Taking a snapshot keeps later index lookups independent of changes to MemberList.
            _eventFilter = ViewModel.MemberList.ToList();
        }
    }

    /// <summary>
    /// Moves the frame with the finger and, when the gesture ends beyond ±20 units horizontally,
    /// goes to the next or previous member before animating the frame away. Senders that are not a
    /// ContentView are ignored.
    /// </summary>
    protected override void OnPanUpdated(object? sender, PanUpdatedEventArgs e)
    {
        var realsender = sender as ContentView;
        if (realsender is null)
            return;

        // The layout bounds decide which way the frame is thrown when the gesture completes.
        var direction = AbsoluteLayout.GetLayoutBounds(realsender);

        // Handle the pan
        switch (e.StatusType)
        {
            case GestureStatus.Started:
                startX = e.TotalX;
                startY = e.TotalY;
                break;
            case GestureStatus.Running:
                // Translate and ensure we don't pan beyond the wrapped user interface element bounds.
                frame.TranslationX = Math.Max(Math.Min(Math.Abs(frame.Width - Width / 2), e.TotalX), -Math.Abs(frame.Width - Width / 2));
                // Y is clamped to between −|frame.Height − Height/2| and 0, so the frame moves up
                // but never down.
                frame.TranslationY = Math.Max(Math.Min(0, e.TotalY), -Math.Abs(frame.Height - Height / 2));

                // Past 20 units either way the Yaxis label is shown in a colour for that
                // direction. Inside the ±20 band the label is emptied and hidden.
                if (frame.TranslationX >= 20)
                {
                    //Right
                    Yaxis.IsVisible = true;
                    Yaxis.TextColor = Colors.Red;
                    Yaxis.Text = "left";
                    frame.BackgroundColor = Colors.Transparent;
                }
                else if (frame.TranslationX <= -20)
                {
                    //Left
                    Yaxis.IsVisible = true;
                    Yaxis.TextColor = Colors.Green;
                    Yaxis.Text = "right";
                    frame.BackgroundColor = Colors.Transparent;
                }
                else
                {
                    Yaxis.Text = String.Empty;
                    Yaxis.IsVisible = false;
                }
                break;
            case GestureStatus.Completed:
                // A drag of 20 or more units to the right goes to the next member, and −20 or less
                // goes to the previous one. Both need more than one member.
                if (frame.TranslationX >= 20)
                {
                    if (ViewModel.MemberList.Count > 1)
                    {
                        RightBtn_Clicked(null, null); // Go to next member
                    }
                }
                else if (frame.TranslationX <= -20)
                {
                    if (ViewModel.MemberList.Count > 1)
                    {
                        LeftBtn_Clicked(null, null); // Go to previous member
                    }
                }

                // The frame slides 600 units away from its layout position, outward in sign. A
                // Left of 0 goes to 600 and a Left of −10 goes to −610. The slide takes 500 ms
                // while a 400 ms fade runs alongside, since neither task is awaited.
                _ = frame.TranslateTo(direction.Left < 0 ? direction.Left - 600 : direction.Left + 600, direction.Top < 0 ? direction.Top - 600 : direction.Top + 600, 500, Easing.SpringOut);
                main_stack_layout.BackgroundColor = Colors.Transparent;
                Yaxis.IsVisible = false;
                _ = frame.FadeTo(0, 400);
                break;
        }

        base.OnPanUpdated(sender, e);
    }

    /// <summary>
    /// Clears the source and then stops the player, the same teardown that OnDisappearing performs.
    /// </summary>
    private void DestroyMediaPlayer()
    {
        mediaElement.Source = null;
        mediaElement.Stop();
    }

    /// <summary>
    /// Reloads the video, rating, stat loop and profile visibility for the selected position.
    /// MetadataLoaded is attached for the whole run so the new video plays and the view resizes
    /// once it loads. Any exception is logged, not rethrown.
    /// </summary>
    private async void PlayerPosition_SortClicked(object? sender, EventArgs e)
    {
        try 
        {
            mediaElement.MetadataLoaded += MediaElement_MetadataLoaded;
            playerPosition.Items.Clear();
            txtRating.Text = string.Empty;

            var selectedPosition = (RosterPositionModel)playerPosition.SelectedItem;

            if (selectedPosition is not null)
            {
                // "All" loads the member's details by member id. Any other non-empty name loads by
                // position. An empty name leaves the current video link and rating as they are.
                if (selectedPosition.PositionName == ResStrings.CommonAll)
                {
                    var rosterMemberDetailsByMemberId = await ViewModel.RosterMemberDetailsByMemberId(ViewModel.MemberId, ViewModel.MemberOrganizationId, ViewModel.MemberRosterId);

                    // Only the first result is used, so an empty result throws here, and the catch
                    // logs it.
                    ViewModel.CurrentMember.VideoLink = rosterMemberDetailsByMemberId[0].VideoLink;
                    txtRating.Text = rosterMemberDetailsByMemberId[0].Rating;
                    txtRating.IsVisible = txtRating.Text.IsValidUI();
                }
                else if (selectedPosition.PositionName != string.Empty)
                {
                    var rosterDetailsByPosition = await ViewModel.RosterDetailsByPosition(ViewModel.MemberRosterId, ViewModel.MemberId, selectedPosition.PositionName, ViewModel.OrganizationName);

                    ViewModel.CurrentMember.VideoLink = rosterDetailsByPosition[0].VideoLink;
                    txtRating.Text = rosterDetailsByPosition[0].Rating;
                    txtRating.IsVisible = txtRating.Text.IsValidUI();
                }

                // The selection is assigned again after the position items were cleared.
                playerPosition.SelectedItem = selectedPosition;
            }

            // Not awaited, so the stat reset below runs while the player is still starting.
            _ = SetMediaPlayer();

            #region Player Stats
            // Clears the tile and all the loop counters before a new loop starts, so that earlier
            // players do not carry over.
            ViewModel.PlayersNamesItems.Clear();
            ViewModel.PlayersStatsItems.Clear();

            StatModuleCell.HeightRequest = 50;

            showStats = false;
            statFound = false;
            queueStatCounter = 0;
            currentStatIndex = 0;

            // Game events are requested only when no players are loaded yet. The request is not
            // awaited.
            if (ViewModel.PlayersInGame.Count == 0)
            {
                _ = ViewModel.RosterMemberDetailsGameEvents(roster_id: ViewModel.MemberRosterId, member_id: ViewModel.MemberId);
            }

            // Cancels the loop already running before it replaces _cts. The new loop gets its own
            // token and runs on the thread pool.
            _cts?.Cancel();
            _cts = new CancellationTokenSource();
            var cancellationToken = _cts.Token;

            _ = Task.Run(() => HandleStatModule(cancellationToken), cancellationToken);
            #endregion

            #region Player Profile Details
            playerProfileDetails.Items.Clear();

#pragma warning disable CA1849 // Call async methods when in an async method;
            // Blocks the calling thread for 2 seconds before the profile visibility is decided.
            Task.Delay(2000).Wait();
#pragma warning restore CA1849 // Call async methods when in an async method

            // Visibility comes from the selected position, or from the first listed position when
            // nothing is selected. It stays false when there are neither.
            bool isVisible = false;

            if (playerPosition.SelectedItem is not null)
            {
                isVisible = ((RosterPositionModel)playerPosition.SelectedItem).IsVisible;
            }
            else if (ViewModel.ListPositions.Count > 0)
            {
                isVisible = ViewModel.ListPositions[0].IsVisible;
            }

            ViewModel.IsVisibleContent(isVisible);
            #endregion

            HeightUpdateVideoView();
        }
        catch (Exception ex)
        {
            _ = ex.LogErrorAsync();
        }
        finally
        {
            // Runs only after all the awaits above have finished, so metadata that loads during
            // this handler still triggers play and resize.
            mediaElement.MetadataLoaded -= MediaElement_MetadataLoaded;
        }
    }
    /// <summary>
    /// Polls once a second until the token is cancelled and updates the stat tile. The stat data is
    /// fetched once, before the loop. If that fetch fails, the error is logged and the method ends
    /// without polling. All UI and bound-collection changes are posted to the main thread.
    /// </summary>
    private async void HandleStatModule(CancellationToken cancellationToken)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            activityIndicatorStat.IsVisible = true;
            activityIndicatorStat.IsRunning = true;

            // Applies the quarter sort on the main thread before the stat data arrives.
            SortOrderQuarter.Clicked?.Invoke(SortOrderQuarter, new EventArgs());
        });

        // A fresh record has no name items, so the seeding step runs on the first pass. Later
        // passes replace statRecord with each RosterPlayerCurrentStat result.
        PlayerStatsModuleCellModel statRecord = new();
        try
        {
            ViewModel.PlayersStatData = await ViewModel.RosterPlayerStatsByRosterId(ViewModel.MemberRosterId, ViewModel.MemberOrganizationId, ViewModel.MemberId);
        }
        catch (Exception ex)
        {
            _ = ex.LogErrorAsync();
            return;
        }

        List<int> testStatQueue = [];
        List<GameTimeModel> listGameEvents = [];

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // Pre-seed tile so first stat shows even if no playing window is reached yet
                if (ViewModel.PlayersStatData.Count > 0 && statRecord.PlayersNamesItems.Count == 0)
                {
                    // Seeding looks only at the first stat entry and its game event.
                    int firstGameEventId = ViewModel.PlayersStatData[0].GameEventId;
                    listGameEvents = ViewModel.RosterMemberDetailsGameTimes(firstGameEventId);
                    if (listGameEvents.Count > 0)
                    {
                        var playerNumbers = ViewModel.PlayersStatData[0].PlayerNumbers;
                        // A null number list ends the whole method, including the polling loop,
                        // not only this pass.
                        if (playerNumbers is null) return;

                        var playersDataList = Enumerable.Empty<PlayersModel>();

                        // Each number yields exactly one entry: the first matching player in
                        // PlayersInGame, or a placeholder that carries only the number. For
                        // example, numbers [7, 12] with only player 7 loaded give [player 7,
                        // placeholder 12].
                        foreach (var playerNumber in playerNumbers)
                        {
                            var playerListByPlayerNumber = ViewModel.PlayersInGame.Where(x => x.PlayerNumber == playerNumber).ToList();

                            if (playerListByPlayerNumber.Count == 0)
                            {
                                var player = new PlayersModel();
                                player.PlayerNumber = playerNumber;
                                playersDataList = [.. playersDataList, player];
                            }

                            if (playerListByPlayerNumber.Count > 0)
                            {
                                var player = playerListByPlayerNumber.FirstOrDefault();
                                playersDataList = [.. playersDataList, player];
                            }
                        }

                        statRecord.PlayersNamesItems = new ObservableCollection<PlayerStatsHeaderModel>(playersDataList.Select(x =>
                        {
                            var titleLower = ViewModel.PlayersStatData[0].GameEventTitle?.ToLower();
                            // For a substitution event, the lowercased title matches the constant
                            // and names get a prefix: "S-#7 Name" for a starting player and "B-#7
                            // Name" otherwise. All other events use "#7 Name".
                            var formattedPlayerName = titleLower is Constants.GameEvents.LANVANIX_SUBSTITUTION
                                ? (x?.IsStartingPlayer == true ? "S" : "B") + $"-#{x.PlayerNumber} {x?.PlayerName}"
                                : $"#{x.PlayerNumber} {x?.PlayerName}";

                            return new PlayerStatsHeaderModel
                            {
                                PlayerNumber = x.PlayerNumber,
                                PlayerName = formattedPlayerName,
                                TextFormatted = Utils.GetTextFormatted(formattedPlayerName),
                                FontFormatted = Thickness.Parse(Utils.GetFontFormatted(formattedPlayerName))
                            };
                        }));

                        statRecord.StatModuleTitle = ViewModel.PlayersStatData[0].GameEventTitle;
                        // The stat timestamp must fall in (Start, EndWithExtraTime] when extra
                        // time is set, or in (Start, End] otherwise. For a window from 10:00 to
                        // 10:15 with no extra time, 10:15 counts and 10:00 does not. Each matching
                        // window adds one item tagged with the current quarter.
                        statRecord.PlayersStatsItems =
                            new ObservableCollection<PlayerStatsListModel>(
                                listGameEvents
                                    .Where(o => (o.EndWithExtraTime != TimeSpan.Zero &&
                                               (ViewModel.PlayersStatData[0].Timestamp > o.Start &&
                                                ViewModel.PlayersStatData[0].Timestamp <= o.EndWithExtraTime)) ||
                                               (o.EndWithExtraTime == TimeSpan.Zero &&
                                                (ViewModel.PlayersStatData[0].Timestamp > o.Start &&
                                                 ViewModel.PlayersStatData[0].Timestamp <= o.End)))
                                    .Select(x => new PlayerStatsListModel
                                    {
                                        Quarters = new List<string> { ((GameTimeModel)ViewModel.QuarterDynamic).Quarters },

                                        Visible = true,
                                        VisibleNextMonth = false,
                                        VisibleEveryOneSecond = false,
                                        VisibleEvery5Seconds = true,
                                        VisibleEvery10Seconds = false
                                    }));

                        // Queue entries for players who are no longer in the header are dropped.
                        // Walking backwards keeps RemoveAt from shifting entries that have not
                        // been checked yet.
                        List<int> incomingIds = [.. statRecord.PlayersNamesItems.Select(p => p.PlayerNumber)];
                        for (int i = testStatQueue.Count - 1; i >= 0; i--)
                        {
                            if (incomingIds.IndexOf(testStatQueue[i]) < 0)
                            {
                                testStatQueue.RemoveAt(i);
                            }
                        }

                        // A separate local captures this record, because statRecord is reassigned
                        // a few lines later, before the posted lambda may run.
                        var seededRecord = statRecord;
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            ViewModel.PlayersNamesItems.Add(seededRecord.PlayersNamesItems);
                            // Index 0 is read only when the window filter matched at least one
                            // game time.
                            if (seededRecord.PlayersStatsItems.Count > 0)
                            {
                                ViewModel.PlayersStatsItems.Add(seededRecord.PlayersStatsItems[0]);
                            }

                            ShowHideStat();

                            // Until a stat has been found, the stat layout stays hidden even
                            // though the tile has been seeded.
                            if (!showStats)
                            {
                                PlayerStatModuleStackLayout.IsVisible = false;
                            }
                        });
                    }
                }

                // Only TimeOfDay of the shifted UTC time is passed on. The shift is
                // Utils.SecondMilliseconds milliseconds.
                DateTimeOffset now = DateTime.UtcNow.AddMilliseconds(Utils.SecondMilliseconds);
                statRecord = await ViewModel.RosterPlayerCurrentStat(ViewModel.PlayersStatData, queueStatCounter, now.TimeOfDay);

                // Once one stat has been counted, showStats drops to false. It becomes true again
                // below if this poll also returns a stat.
                if (queueStatCounter == 1)
                {
                    showStats = false;
                }

                if (statRecord.Number > 0)
                {
                    // testStatQueue holds the lead player numbers already pushed to the UI, so
                    // each player's first stat is added once while that player stays queued.
                    if ((statRecord.PlayersNamesItems.Count > 0) && (!testStatQueue.Contains(statRecord.PlayersNamesItems[0].PlayerNumber)))
                    {
                        testStatQueue.Add(statRecord.PlayersNamesItems[0].PlayerNumber);

                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            // A player already present in any header group gets only the stat
                            // item. A new player gets a header group as well.
                            bool found = ViewModel.PlayersNamesItems.Any(p => p.Any(c => (c.PlayerNumber == statRecord.PlayersNamesItems[0].PlayerNumber)));

                            if (!found)
                            {
                                ViewModel.PlayersNamesItems.Add(statRecord.PlayersNamesItems);
                                ViewModel.PlayersStatsItems.Add(statRecord.PlayersStatsItems[0]);

                                ShowHideStat();
                            }
                            else
                            {
                                ViewModel.PlayersStatsItems.Add(statRecord.PlayersStatsItems[0]);
                            }
                        });
                    }

                    // Without a stored game time for this stat number, evt stays null and
                    // endsBeforeAnchor stays false.
                    GameTimeModel? evt = null;
                    if (ViewModel.GameEventsStore.TryGetValue(statRecord.Number, out var gmList))
                    {
                        evt = gmList.FirstOrDefault();
                    }

                    var titleLower = statRecord.PlayersStatsItems[0].Title?.ToLower();
                    bool endsBeforeAnchor = false;
                    if (evt is not null)
                    {
                        // The event counts as finished before the current quarter when its end is
                        // at or before QuarterDynamic.Start. The end is EndWithExtraTime when set,
                        // otherwise End. An event ending 19:55 with no extra time, against a
                        // quarter starting 20:00, gives true.
                        endsBeforeAnchor = evt.EndWithExtraTime != TimeSpan.Zero
                            ? evt.EndWithExtraTime <= ViewModel.QuarterDynamic.Start
                            : evt.End <= ViewModel.QuarterDynamic.Start;
                    }

                    // A substitution that ended before the current quarter removes the player's
                    // name from the first header group. It also removes that player's stat item
                    // with the earliest Quarters[0]. A missing match gives an index of −1 and
                    // nothing is removed.
                    if (titleLower is Constants.GameEvents.LANVANIX_SUBSTITUTION && endsBeforeAnchor)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            var nameIndex = ViewModel.PlayersNamesItems[0].IndexOf(ViewModel.PlayersNamesItems[0].Where(x => x.PlayerNumber == statRecord.PlayersStatsItems[0].PlayerNumber).FirstOrDefault());
                            if (nameIndex >= 0)
                            {
                                ViewModel.PlayersNamesItems[0].RemoveAt(nameIndex);
                            }
                            var statIndex = ViewModel.PlayersStatsItems.IndexOf(ViewModel.PlayersStatsItems.Where(x => x.PlayerNumber == statRecord.PlayersStatsItems[0].PlayerNumber).OrderBy(x => x.Quarters[0]).FirstOrDefault());
                            if (statIndex >= 0)
                            {
                                ViewModel.PlayersStatsItems.RemoveAt(statIndex);
                            }

                            ShowHideStat();
                        });
                    }

                    queueStatCounter++;

                    showStats = true;
                }
                else
                {
                    // Used when no stat is current. The header is built from the first stat entry
                    // at most once per reset, and only when game times exist.
                    if (ViewModel.PlayersStatData.Count > 0 && statRecord.PlayersNamesItems.Count == 0)
                    {
                        if (!statFound)
                        {
                            int gameEventId = ViewModel.PlayersStatData[0].GameEventId;
                            listGameEvents = ViewModel.RosterMemberDetailsGameTimes(gameEventId);

                            if (listGameEvents.Count > 0)
                            {
                                var playerNumbers = ViewModel.PlayersStatData[0].PlayerNumbers;

                                if (playerNumbers is null)
                                {
                                    // As in the seeding step, a null number list ends the polling
                                    // loop.
                                    return;
                                }

                                var playersDataList = Enumerable.Empty<PlayersModel>();

                                foreach (var playerNumber in playerNumbers)
                                {
                                    var playerListByPlayerNumber = ViewModel.PlayersInGame.Where(x => x.PlayerNumber == playerNumber).ToList();

                                    if (playerListByPlayerNumber.Count is 0)
                                    {
                                        var player = new PlayersModel();

                                        player.PlayerNumber = playerNumber;

                                        playersDataList = [.. playersDataList, player];
                                    }

                                    if (playerListByPlayerNumber.Count is not 0)
                                    {
                                        var player = playerListByPlayerNumber.FirstOrDefault();

                                        playersDataList = [.. playersDataList, player];
                                    }
                                }
                                statRecord.PlayersNamesItems = new ObservableCollection<PlayerStatsHeaderModel>(playersDataList.Select(x =>
                                {
                                    var titleLower = ViewModel.PlayersStatData[0].GameEventTitle?.ToLower();

                                    var formattedPlayerName = titleLower is Constants.GameEvents.LANVANIX_SUBSTITUTION
                                        ? (x?.IsStartingPlayer == true ? "S" : "B") + $"-#{x.PlayerNumber} {x?.PlayerName}"
                                        : $"#{x.PlayerNumber} {x?.PlayerName}"; // null-safe

                                    return new PlayerStatsHeaderModel
                                    {
                                        PlayerNumber = x.PlayerNumber,
                                        PlayerName = formattedPlayerName,
                                        TextFormatted = Utils.GetTextFormatted(formattedPlayerName),
                                        FontFormatted = Thickness.Parse(Utils.GetFontFormatted(formattedPlayerName))
                                    };
                                }));
                                statRecord.StatModuleTitle = ViewModel.PlayersStatData[0].GameEventTitle;
                                statRecord.PlayersStatsItems = new ObservableCollection<PlayerStatsListModel>(
                                    listGameEvents.Where(o => (o.EndWithExtraTime != TimeSpan.Zero
                                                            && ViewModel.PlayersStatData[0].Timestamp > o.Start
                                                            && ViewModel.PlayersStatData[0].Timestamp <= o.EndWithExtraTime)
                                                           || (o.EndWithExtraTime == TimeSpan.Zero
                                                            && ViewModel.PlayersStatData[0].Timestamp > o.Start
                                                            && ViewModel.PlayersStatData[0].Timestamp <= o.End))
                                          .Select(x => new PlayerStatsListModel()
                                          {
                                              Quarters = [((GameTimeModel)ViewModel.QuarterDynamic).Quarters],
                                              Visible = true,
                                              VisibleNextMonth = false,
                                              VisibleEveryOneSecond = false,
                                              VisibleEvery5Seconds = true,
                                              VisibleEvery10Seconds = false
                                          }));
                                // Set only on this path. When no game times exist, the else branch
                                // below runs again on every poll.
                                statFound = true;
                            }
                            else
                            {
                                // With no game times, the record gets a single message entry
                                // instead of players. A substitution event gets the next-quarter
                                // message and any other event gets the no-player message.
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    StatModuleCell.HeightRequest = 50;

                                    statRecord.Number = 0;

                                    var titleLower = ViewModel.PlayersStatData[0].GameEventTitle?.ToLower();

                                    bool isSubstitution = titleLower is Constants.GameEvents.LANVANIX_SUBSTITUTION;

                                    string noPlayersMessage = isSubstitution
                                                              ? ViewModel.SubstitutionPlayersAppearNextQuarterMessage
                                                              : ViewModel.NoPlayerToHighlightMessage;

                                    statRecord.PlayersNamesItems =
                                        [
                                          new PlayerStatsHeaderModel
                                          {
                                              PlayerName = noPlayersMessage,
                                              TextFormatted = Utils.GetTextFormatted(noPlayersMessage),
                                              FontFormatted = Thickness.Parse(Utils.GetFontFormatted(noPlayersMessage))
                                          }
                                        ];
                                });
                            }
                        }
                    }
                }
#pragma warning disable CA1849 // Call async methods when in an async method
                // Cancellation during the wait throws OperationCanceledException, which ends the
                // loop. Other exceptions are logged and the loop goes on, starting the next pass
                // without this delay.
                await Task.Delay(1000, cancellationToken);
#pragma warning restore CA1849 // Call async methods when in an async method
            }
            catch (OperationCanceledException ocex)
            {
                _ = ocex.LogErrorAsync();
                break;
            }
            catch (Exception ex)
            {
                _ = ex.LogErrorAsync();
            }
        }
    }

    /// <summary>
    /// Fires only while one of the handlers has it attached. It starts playback and resizes the
    /// video view.
    /// </summary>
    private void MediaElement_MetadataLoaded(object? sender, EventArgs e)
    {
        mediaElement.Play();
        HeightUpdateVideoView();
    }

    /// <summary>
    /// Does the same reload as PlayerPosition_SortClicked, with these differences: the position
    /// items are kept, "All" first invokes the quarter sort, a 1 s block hides the stat layout, and
    /// the loop is started directly instead of through Task.Run.
    /// </summary>
    private async void PlayerPosition_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        try
        {
            mediaElement.MetadataLoaded += MediaElement_MetadataLoaded;
            txtRating.Text = string.Empty;

            var selectedPosition = (RosterPositionModel)playerPosition.SelectedItem;

            if (selectedPosition is not null)
            {
                if (selectedPosition.PositionName == ResStrings.CommonAll)
                {
                    SortOrderQuarter.Clicked?.Invoke(SortOrderQuarter, new EventArgs());

                    var rosterMemberDetailsByMemberId = await ViewModel.RosterMemberDetailsByMemberId(ViewModel.MemberId, ViewModel.MemberOrganizationId, ViewModel.MemberRosterId);

                    ViewModel.CurrentMember.VideoLink = rosterMemberDetailsByMemberId[0].VideoLink;
                    txtRating.Text = rosterMemberDetailsByMemberId[0].Rating;
                    txtRating.IsVisible = txtRating.Text.IsValidUI();
                }
                else if (selectedPosition.PositionName != string.Empty)
                {
                    var rosterDetailsByPosition = await ViewModel.RosterDetailsByPosition(ViewModel.MemberRosterId, ViewModel.MemberId, selectedPosition.PositionName, ViewModel.OrganizationName);

                    ViewModel.CurrentMember.VideoLink = rosterDetailsByPosition[0].VideoLink;
                    txtRating.Text = rosterDetailsByPosition[0].Rating;
                    txtRating.IsVisible = txtRating.Text.IsValidUI();
                }

                playerPosition.SelectedItem = selectedPosition;
            }

            _ = SetMediaPlayer();

            #region Player Stats
            ViewModel.PlayersNamesItems.Clear();
            ViewModel.PlayersStatsItems.Clear();

            StatModuleCell.HeightRequest = 50;

            showStats = false;
            statFound = false;
            queueStatCounter = 0;
            currentStatIndex = 0;

#pragma warning disable CA1849 // Call async methods when in an async method
            // Blocks the calling thread for 1 second before the stat layout is hidden.
            Task.Delay(1000).Wait();
#pragma warning restore CA1849 // Call async methods when in an async method
            PlayerStatModuleStackLayout.IsVisible = false;

            // Cancels the previous loop and starts this one on a fresh _cts token.
            _cts?.Cancel();
            _cts = new CancellationTokenSource();
            // Called directly, the loop runs on the calling thread until its first await. After
            // that, it resumes on that thread's synchronization context, if it has one.
            HandleStatModule(_cts.Token);
            #endregion

            #region Player Profile Details
            playerProfileDetails.Items.Clear();

#pragma warning disable CA1849 // Call async methods when in an async method
            Task.Delay(2000).Wait();
#pragma warning restore CA1849 // Call async methods when in an async method

            bool isVisible = false;

            if (playerPosition.SelectedItem is not null)
            {
                isVisible = ((RosterPositionModel)playerPosition.SelectedItem).IsVisible;
            }
            else if (ViewModel.ListPositions.Count > 0)
            {
                isVisible = ViewModel.ListPositions[0].IsVisible;
            }

            ViewModel.IsVisibleContent(isVisible);
            #endregion

            HeightUpdateVideoView();
        }
        catch (Exception ex)
        {
            _ = ex.LogErrorAsync();
        }
        finally
        {
            mediaElement.MetadataLoaded -= MediaElement_MetadataLoaded;
        }
    }

    /// <summary>
    /// Loads the current member's link, waits 50 ms, then plays. A link that fails IsValidUI stops
    /// the player instead. The link goes through new Uri, so it must be an absolute URI.
    /// </summary>
    private async Task SetMediaPlayer()
    {
        if (ViewModel.CurrentMember.VideoLink.IsValidUI())
        {
            mediaElement.Source = (MediaSource)MediaSource.FromUri(new Uri(ViewModel.CurrentMember.VideoLink));
            await Task.Delay(50);
            mediaElement.Play();
        }
        else
        {
            mediaElement.Stop();
        }
    }

    /// <summary>
    /// Moves to the previous member, wrapping from the first to the last. SelectionChanged is
    /// detached so the code that sets ItemsSource and SelectedItem does not re-enter the handler,
    /// and it is attached again at the end.
    /// </summary>
    private async void LeftBtn_Clicked(object? sender, EventArgs e)
    {
        try
        {
            _isLastMemberNextPrev = false;
            mediaElement.MetadataLoaded += MediaElement_MetadataLoaded;
            playerPosition.SelectionChanged -= PlayerPosition_SelectionChanged;
            playerPosition.Items.Clear();

            // The current member is found by matching its name with the title, so duplicate names
            // resolve to the first one. A missing name gives −1, and "previous" then wraps to the
            // last entry.
            int currentIndex = _eventFilter.FindIndex(x => x.Name == ViewModel.Title);

            var rosterMember = _eventFilter[LeftBtn_ClickedNextOrPreviousMember(currentIndex, nextMember: false)];
            ViewModel.SetVideoLinkForCurrentMember(rosterMember.VideoLink);
            ViewModel.Title = rosterMember.Name;
            ViewModel.MemberId = rosterMember.MemberId;
            ViewModel.ImageURL = rosterMember.ImageURL;

            playerPosition.ItemsSource = ViewModel.ListPositions;

            var rosterPositionModel = playerPosition.ItemsSource.Cast<RosterPositionModel>().FirstOrDefault(m => m.PositionName == rosterMember.PositionName);
            playerPosition.SelectedItem = rosterPositionModel;

            // For "All", the detached selection handler is called by hand and the nested position
            // view is synced to the same item. Both handlers cancel _cts before they start a loop,
            // so the one that reaches that step later keeps its loop running.
            if (rosterPositionModel.PositionName == ResStrings.CommonAll)
            {
                PlayerPosition_SelectionChanged(sender, new SelectionChangedEventArgs(new List<object> { e }, new List<object> { e }));
                var playerPositionView = (PlayerPositionView)playerPositionView_CollectionView.FindByName("playerPosition");

                playerPositionView.ItemsSource = ViewModel.ListPositions;
                playerPositionView.SelectedItem = rosterPositionModel;
            }

            PlayerPosition_SortClicked(sender, e);

            playerPosition.SelectionChanged += PlayerPosition_SelectionChanged;
        }
        catch (Exception ex)
        {
            _ = ex.LogErrorAsync();
        }
        finally
        {
            mediaElement.MetadataLoaded -= MediaElement_MetadataLoaded;
        }
    }

    /// <summary>
    /// Returns the index of the next or previous entry in _eventFilter. On the last entry it also
    /// reapplies both sorts, merges FixGames into that entry and sets the wrap flag. With 5
    /// entries: next from 4 gives 0, previous from 0 gives 4, and next from 2 gives 3.
    /// </summary>
    private int LeftBtn_ClickedNextOrPreviousMember(int currentIndex, bool nextMember)
    {
        if (_eventFilter is null)
        {
            return -1;
        }

        if (_eventFilter.Count - 1 == currentIndex)
        {
            SortOrder.Clicked?.Invoke(SortOrder, new EventArgs());
            SortOrderChild.Clicked?.Invoke(SortOrderChild, new EventArgs());

            var item = _eventFilter[currentIndex];

            // For "All", FixGames becomes the distinct union across all "All" entries. For any
            // other position it is the plain concatenation of the non-empty lists of entries with
            // that position.
            if (item.PositionName == ResStrings.CommonAll)
            {
                var fixGames = _eventFilter.Where(x => x.PositionName == ResStrings.CommonAll).SelectMany(x => x.FixGames).Distinct().ToList();
                item.FixGames = fixGames ?? item.FixGames;
            }
            else
            {
                var matches = _eventFilter.Where(x => x.PositionName == item.PositionName)
                    .Select(x => x.FixGames)
                    .Where(fg => fg is not null && fg.Any())
                    .SelectMany(x => x)
                    .ToList();
                item.FixGames = matches ?? item.FixGames;
            }

            _isLastMemberNextPrev = true;
        }

        if (nextMember)
        {
            return _isLastMemberNextPrev ? 0 : currentIndex + 1;
        }
        else
        {
            return currentIndex > 0 ? currentIndex - 1 : _eventFilter.Count - 1;
        }
    }

    /// <summary>
    /// Mirror of LeftBtn_Clicked that moves to the next member. It wraps to the first entry when
    /// the current one is last.
    /// </summary>
    private async void RightBtn_Clicked(object? sender, EventArgs e)
    {
        try
        {
            _isLastMemberNextPrev = false;
            mediaElement.MetadataLoaded += MediaElement_MetadataLoaded;
            playerPosition.SelectionChanged -= PlayerPosition_SelectionChanged;
            playerPosition.Items.Clear();

            int currentIndex = _eventFilter.FindIndex(x => x.Name == ViewModel.Title);

            var rosterMember = _eventFilter[LeftBtn_ClickedNextOrPreviousMember(currentIndex, nextMember: true)];
            ViewModel.Title = rosterMember.Name;
            ViewModel.MemberId = rosterMember.MemberId;
            ViewModel.SetVideoLinkForCurrentMember(rosterMember.VideoLink);
            ViewModel.ImageURL = rosterMember.ImageURL;

            playerPosition.ItemsSource = ViewModel.ListPositions;

            var rosterPositionModel = playerPosition.ItemsSource.Cast<RosterPositionModel>().FirstOrDefault(m => m.PositionName == rosterMember.PositionName);
            playerPosition.SelectedItem = rosterPositionModel;

            if (rosterPositionModel.PositionName == ResStrings.CommonAll)
            {
                PlayerPosition_SelectionChanged(sender, new SelectionChangedEventArgs(new List<object> { e }, new List<object> { e }));
                var playerPositionView = (PlayerPositionView)playerPositionView_CollectionView.FindByName("playerPosition");

                playerPositionView.ItemsSource = ViewModel.ListPositions;
                playerPositionView.SelectedItem = rosterPositionModel;
            }

            PlayerPosition_SortClicked(sender, e);

            playerPosition.SelectionChanged += PlayerPosition_SelectionChanged;
        }
        catch (Exception ex)
        {
            _ = ex.LogErrorAsync();
        }
        finally
        {
            mediaElement.MetadataLoaded -= MediaElement_MetadataLoaded;
        }
    }
}
