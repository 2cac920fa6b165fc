/*
 * Builds a string-keyed parameter dictionary holding a TSTeam for the team details page, and
 * declares a messenger message that carries a TSTeam value.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.DataGrid;
using Microsoft.Maui.Layouts;
using Plugin.Maui.AppRating.Utilities;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Views;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Managers;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
}

public class TeamDetailsUpdateItemMessage(TSTeam value) : ValueChangedMessage<TSTeam>(value);

public static class TeamDetailsQueryProperty
    {
        public static Dictionary<string, object> Create(TSTeam team, bool isCreation = false)
        {
            var queries = new Dictionary<string, object>();

            // On creation the empty dictionary is replaced by the one built with all data options,
            // so the team entry is added alongside those entries.
            if (isCreation)
                queries =  _Common.QueryProperty.TeamDetailsUpdatedQueryProperty.Create(_Common.QueryProperty.TeamDetailsDataOptions.All);

            // A null team adds nothing; the key is the literal "TSTeam", so a non-creation call
            // with null returns an empty dictionary.
            if (team is not null)
                queries.Add(nameof(TSTeam), team);

            return queries;
        }
    }
