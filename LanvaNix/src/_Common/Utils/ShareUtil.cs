/*
 * Opens the system share sheet for plain text, a team link or an event link. Links are built on a
 * background task through `AppLinkBuilder`, and the sheet is then shown on the main thread. Every
 * method returns void, so callers neither wait for nor see the outcome.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using System;
using System.Threading.Tasks;
using LanvaNix.Services.AppLinks;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Model;

namespace LanvaNix._Common.Utils;

public static class ShareUtil
{
	public static void ShareText(string sharingMessage)
	{
		// The returned task is not awaited, so any failure is not observed here.
		Share.RequestAsync(new ShareTextRequest { Text = sharingMessage });
	}

	public static void ShareTeam(TSTeam team)
	{
		// A null team or a blank id shares nothing.
		if (team == null || string.IsNullOrWhiteSpace(team?.Id))
		{
			return;
		}
		Task.Run(async () =>
		{
			var link = await AppLinkBuilder.CreateAppLink(AppLinkBuilder.GetTeamDetailsUri(team?.Id));
			// A missing team name falls back to "this team" in both the subject and the text.
			var subjectLine = team?.Name ?? "this team";
			var shareText = string.Format(AppRes.ShareTeamText, subjectLine);
			var subject = string.Format(AppRes.ShareTeamSubject, subjectLine);
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				await Share.RequestAsync(new ShareTextRequest
				{
					Uri = link?.ToString(),
					Title = AppRes.ShareTeam,
					Subject = subject,
					Text = shareText,
					PresentationSourceBounds = new Microsoft.Maui.Graphics.Rect(0, 0, 1, 1)
				});
			});
		});
	}

	public static void ShareEvent(string teamId, string eventId)
	{
		Task.Run(async () =>
		{
			// Unlike `ShareTeam`, the ids are not checked, and a null link leaves the shared `Uri`
			// null.
			var link = await AppLinkBuilder.CreateAppLink(AppLinkBuilder.GetEventDetailsUri(teamId, eventId));
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				await Share.RequestAsync(new ShareTextRequest
				{
					Uri = link?.ToString(),
					Title = AppRes.ShareEvent,
					PresentationSourceBounds = new Microsoft.Maui.Graphics.Rect(0, 0, 1, 1)
				});
			});
		});
	}
}
