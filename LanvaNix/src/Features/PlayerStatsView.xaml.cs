/*
 * Builds a player statistics grid whose columns come from the data rather than the markup. Setting
 * PlayerStats runs AddColumn, which takes the stat keys of the first player that has any stats and
 * asks AddStatColumn to add one unbound text column per key on the main thread. The grid then
 * raises Grid_CustomUnboundData for each cell, and the handler fills it by looking up the column's
 * key in that row's StatsData.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid;
using LanvaNix.ExtensionMethods;
using System.Collections.Generic;
using System.Linq;

namespace LanvaNix.Features
{

    public partial class PlayerStatsView : ContentView
    {
        /// <summary>
        /// The change callback runs on every new list, so columns build up across assignments but
        /// are never removed.
        /// </summary>
        public static BindableProperty PlayerStatsProperty = BindableProperty.Create(nameof(PlayerStats), typeof(List<PlayerStat>), typeof(PlayerStatsView), null, BindingMode.OneWay, propertyChanged: AddColumn);
        public PlayerStatsView()
        {
            InitializeComponent();
        }
        public List<PlayerStat> PlayerStats
        {
            get => (List<PlayerStat>)GetValue(PlayerStatsProperty);
            set => SetValue(PlayerStatsProperty, value);
        }

        protected static void AddColumn(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is PlayerStatsView playerStatsView)
            {
                if (playerStatsView.PlayerStats == null)
                {
                    return;
                }

                // Only this one player's keys define the columns; keys that appear only on later
                // players get no column.
                var playerStat = playerStatsView.PlayerStats.FirstOrDefault(ps => ps.StatsData?.Any() == true);

                if (playerStat == null)
                    return;

                playerStat.StatsData?.ForEach(x =>
                {
                    AddStatColumn(x.Key, playerStatsView);
                });
            }
        }
        /// <summary>
        /// Sorting is allowed only when more than one player is loaded at the moment the column is
        /// created.
        /// </summary>
        public static void AddStatColumn(string columnFieldName, PlayerStatsView playerStatsGridView)
        {
            MainThread.InvokeOnMainThreadAsync(() =>
            {
                // A grid with no columns yet, or one not yet created, receives nothing, so at
                // least one column must already be defined.
                if (playerStatsGridView?.PlayerStatsGridView?.Columns?.Any() != true)
                    return;

                // The field name check stops repeated assignments from adding the same stat twice.
                if (playerStatsGridView.PlayerStatsGridView.Columns.Any(c => c.FieldName == columnFieldName))
                    return;

                playerStatsGridView.PlayerStatsGridView.Columns.Add(new TextColumn
                {
                    FieldName = columnFieldName,
                    UnboundType = UnboundDataType.String,
                    FontSize = 15,
                    HeaderTextDecorations = TextDecorations.Underline,
                    Width = GridLength.Auto,
                    MinWidth = 60,
                    Padding = new Thickness(0),
                    AllowSort = playerStatsGridView.PlayerStats?.Count is > 1,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HeaderCaptionLineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalContentAlignment = Microsoft.Maui.TextAlignment.Center,
                    VerticalContentAlignment = Microsoft.Maui.TextAlignment.Center,
                });
            });
        }
        protected virtual void Grid_CustomUnboundData(object? sender, CustomUnboundDataEventArgs e)
        {
            // The lookup and assignment to e.Value are queued to run later on the main thread, not
            // inside the event call.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (e?.Column == null)
                    return;

                if (e.Item is PlayerStat contact)
                {
                    // The key matches the column's field name without regard to case, and the
                    // first match wins.
                    var val = contact?.StatsData?.Where(x => x.Key.EqualsIgnoreCase(e.Column.FieldName))?.FirstOrDefault();

                    if (val?.Value != null)
                    {
                        e.Value = val.Value.Value;
                        return;
                    }
                }
            });
        }
    }
}
