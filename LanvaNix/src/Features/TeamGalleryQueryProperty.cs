/*
 * Builds the navigation parameters for opening one team gallery: the galleries go under the "List"
 * key and the team under the "TSTeam" key, and either is added only when it is not null.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Cons;
using LanvaNix._Common.Utils;
using LanvaNix._Common.Utils.Extensions;
using LanvaNix._Common.ViewModels;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Managers;
using System.Runtime.Versioning;
using LanvaNix.Common;


namespace LanvaNix.Features
{
    public static class TeamGalleryQueryProperty
    {
        public static Dictionary<string, object> Create(List<TeamGallery> teamGalleries, TSTeam? team)
        {
            var dict = new Dictionary<string, object>();
            if (teamGalleries != null)
            {
                dict.Add("List", teamGalleries);
            }
            if (team != null)
            {
                dict.Add("TSTeam", team);
            }
            // Returns null instead of an empty dictionary when both inputs are null, so navigation
            // then carries no parameters at all.
            if (dict.Count > 0)
            {
                return dict;
            }
            return null;
        }
    }
    
}
