/*
 * Lets the user pick a photo or video from the library or capture a new one. It requests the
 * matching permission and returns a `FileResult`, or null on cancel, denial or error. Separately,
 * it turns a chosen file into an avatar update. Team and roster avatars are uploaded to a
 * presigned URL and referenced by the resulting attachment URL. User persona avatars are
 * compressed and sent inline as base64, after which a messenger broadcast announces the new avatar
 * URL.
 */
using Microsoft.Maui.Storage;
using LanvaNix.Services.Models;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using System;
using LanvaNix.Features;
using LanvaNix.Library.Exceptions;
using LanvaNix.Resources.Strings;
using Microsoft.Maui.Media;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;

namespace LanvaNix._Common.Utils;

public static class MediaSelectionUtil
{
	/// <summary>
	/// These services are resolved from `Locator` each time the property is read, not cached.
	/// </summary>
	static SEUserPersonaRefitProviderService personaProvider => Locator.GetService<SEUserPersonaRefitProviderService>();
	static TeamService teamService => Locator.GetService<TeamService>();
	static RosterService rosterService => Locator.GetService<RosterService>();

	public static async Task<FileResult> GetSelectedMediaFileResultAsync(bool isSelectingVideo = false)
	{
		string galleryText = AppRes.ChooseFromLibrary;
		string takenOptionText = isSelectingVideo ? AppRes.TakeVideo : AppRes.TakePhoto;
		string action = await GetSelectedActionAlertAsync([galleryText, takenOptionText]);
		if (string.IsNullOrEmpty(action))
		{
			return null;
		}
		// Only the library option compares equal here, so the other accepted option means capture.
		return await GetMediaPathAndNameAsync(action.Equals(AppRes.ChooseFromLibrary), isSelectingVideo);
	}

	static async Task<string> GetSelectedActionAlertAsync(string[] options)
	{
		string action = await Alerts.DisplayActionSheetAsync(null, AppRes.Cancel, null, options);
		// Cancel or any dismissal yields a value outside the offered options, which becomes null
		// so the caller stops.
		return options.Contains(action) ? action : null;
	}

	static async Task<FileResult> GetMediaPathAndNameAsync(bool isFromGallery, bool selectingVideo)
	{
		// Exceptions from permission requests or the picker are shown as an error alert and
		// swallowed, and the caller gets null.
		try
		{
			var status = await CheckAndGetPermissionStatus(isFromGallery, selectingVideo);
			if (status is PermissionStatus.Granted)
			{
				return await GetMediaFileAsync(isFromGallery, selectingVideo);
			}

			// Every status other than Granted lands here, including Limited from the photos check.
			await DisplayPermissionErrorAlertAsync(status);
			return null;
		}
		catch (Exception ex)
		{
			Alerts.DisplayErrorAlert(ex);
			return null;
		}
	}

	static async Task DisplayPermissionErrorAlertAsync(PermissionStatus status)
	{
		string title = AppRes.Error;
		// Statuses not handled by the switch keep the generic Error title and an empty body.
		string body = string.Empty;
		switch (status)
		{
			case PermissionStatus.Unknown:
				title = $"{AppRes.Permission} {PermissionStatus.Unknown}";
				body = AppRes.PermissionUnknownAlertMessage;
				break;
			case PermissionStatus.Disabled:
			case PermissionStatus.Denied:
				// Denied and Disabled share the same title and the go-to-settings message.
				title = $"{AppRes.Permission} {PermissionStatus.Disabled}";
				body = AppRes.PleaseGoToSettingsAndEnableToUseThisFeature;
				break;
			case PermissionStatus.Restricted:
				title = $"{AppRes.Permission} {PermissionStatus.Restricted}";
				body = AppRes.PermissionRestrictedAlertMessage;
				break;
			case PermissionStatus.Limited:
				title = AppRes.FullPhotoAccessRequired;
				body = AppRes.FullPhotoAccessRequiredMessage;
				break;
		}

		// The alert offers a Settings button that opens the app's system settings page.
		var isGoToSettingsSeleted = await Alerts.DisplayActionAlertAsync(title, body, AppRes.Settings);
		if (isGoToSettingsSeleted)
		{
			AppInfo.ShowSettingsUI();
		}
	}

	/// <summary>
	/// Library videos and captured photos are copied into the cache directory. Picked photos and
	/// captured videos are returned as the picker gave them. A null picker result, such as a user
	/// cancel, passes through as null.
	/// </summary>
	static async Task<FileResult> GetMediaFileAsync(bool isFromGallery, bool selectingVideo)
	{
		FileResult file;
		if (selectingVideo)
		{
			if (isFromGallery)
			{
				file = await MediaPicker.PickVideoAsync();
				file = await SaveTakenMediaPathAsync(file);
			}
			else
			{
				file = await MediaPicker.CaptureVideoAsync();
			}
		}
		else
		{
			if (isFromGallery)
			{
				file = await MediaPicker.PickPhotoAsync();
			}
			else
			{
				file = await MediaPicker.CapturePhotoAsync();
				file = await SaveTakenMediaPathAsync(file);
			}
		}

		return file;
	}

	static async Task<PermissionStatus> CheckAndGetPermissionStatus(bool isFromGallery, bool selectingVideo)
	{
		PermissionStatus status;
		// A library video asks for Media permission, a library photo goes through the Photos
		// check, and capture asks for Camera permission.
		if (isFromGallery)
		{
			if (selectingVideo)
			{
				status = await Permissions.RequestAsync<Permissions.Media>();
			}
			else
			{
				status = await CheckAndRequestPhotosPermissionAsync();
			}
		}
		else
		{
			PermissionStatus cameraStatus;
			// On a device without capture support, no prompt is shown and Restricted is reported,
			// which leads to the restricted-permission alert.
			if (MediaPicker.IsCaptureSupported)
			{
				cameraStatus = await Permissions.RequestAsync<Permissions.Camera>();
			}
			else
			{
				cameraStatus = PermissionStatus.Restricted;
			}

			status = cameraStatus;
		}

		return status;
	}

	/// <summary>
	/// Only an Unknown status shows the explanatory alert and then triggers the system request.
	/// Every other status is returned without prompting, and unlisted values map to Disabled.
	/// </summary>
	static async Task<PermissionStatus> CheckAndRequestPhotosPermissionAsync()
	{
		var status = await Permissions.CheckStatusAsync<Permissions.Photos>();

		switch (status)
		{
			case PermissionStatus.Unknown:
				string title = AppRes.FullPhotoAccessNeeded;
				string message = AppRes.FullPhotoAccessNeededMessage;
				await Alerts.DisplayAlertAsync(title, message, AppRes.Continue);
				break;
			case PermissionStatus.Limited:
				return PermissionStatus.Limited;
			case PermissionStatus.Granted:
				return PermissionStatus.Granted;
			case PermissionStatus.Disabled:
				return PermissionStatus.Disabled;
			case PermissionStatus.Denied:
				return PermissionStatus.Denied;
			case PermissionStatus.Restricted:
				return PermissionStatus.Restricted;
			default:
				return PermissionStatus.Disabled;
		}

		status = await Permissions.RequestAsync<Permissions.Photos>();
		return status;
	}

	/// <summary>
	/// Returns null without calling the roster service when no URL was produced, which happens for
	/// a null file or a null presign response.
	/// </summary>
	public static async Task<RosterPersona> UpdateRosterPersonaAvatarAsync(string memberId, FileResult file)
	{
		var assetKeyUrlString = await GetAssetKeyAsync(file);
		if (string.IsNullOrWhiteSpace(assetKeyUrlString))
		{
			return null;
		}

		var request = new UpdateRosterAvatarImageRequest
		{
			RemoteHeadshotUrl = assetKeyUrlString,
			HeadshotImageKey = string.Empty
		};
		return await rosterService.UpdateRosteringPersonaByIdAsync(memberId, request);
	}

	public static async Task<TSTeam> UpdateTeamAvatarAsync(string teamId, FileResult file)
	{
		var assetKeyUrlString = await GetAssetKeyAsync(file);
		if (string.IsNullOrWhiteSpace(assetKeyUrlString))
		{
			return null;
		}

		var request = new UpdateTeamAvatarImageRequest
		{
			RemoteLogoUrl = assetKeyUrlString,
			LogoImageKey = string.Empty
		};
		return await teamService.PutTeamAvatarImageAsync(teamId, request);
	}

	/// <summary>
	/// Asks the team service for a presigned upload for the file name, PUTs the file stream to the
	/// returned URL, and then builds the attachment URL from the returned S3 key.
	/// </summary>
	static async Task<string> GetAssetKeyAsync(FileBase file)
	{
		var assetKeyUrlString = string.Empty;
		if (file is null)
		{
			return assetKeyUrlString;
		}

		var presignRequest = new AssetsPresignRequest
		{
			FileName = file?.FileName ?? "foo.jpg"
		};
		var response = await teamService.PostAssetsPresignAsync(presignRequest);

		if (response is null)
		{
			return assetKeyUrlString;
		}

		using var client = new HttpClient();
		var fileStream = await file.OpenReadAsync();
		using var content = new StreamContent(fileStream);

		// For example, "png" becomes "image/png", while "image/jpeg" is kept as is.
		var ext = file.ContentType;
		// The Content-Type header uses the file's ContentType, prefixing "image/" only when it has no type part.
		ext = ext.Contains('/') ? ext : "image/" + ext;
		content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(ext);
		var message = await client.PutAsync(response.Url, content);

		if (message.IsSuccessStatusCode is false)
		{
			// A failed upload throws a `UserFriendlyException` instead of returning an empty
			// string, so callers must handle the exception.
			throw new UserFriendlyException(AppRes.SomethingWentWrong, "Error uploading your avatar");
		}

		// Every occurrence of "assets" is removed, so a key "assets/abc.jpg" becomes "/abc.jpg"
		// and is appended to the attachment base URL.
		var trimmedKey = response.S3Key.Replace("assets", string.Empty);
		assetKeyUrlString = $"https://attachments.files.example/attachment{trimmedKey}";

		return assetKeyUrlString;
	}

	/// <summary>
	/// Reads and compresses the image through `ImageCompressorV2`, then sends the bytes as base64
	/// with a JPEG file type. Returns null for a null file or when compression yields no bytes.
	/// </summary>
	public static async Task<Persona> UserPersonaAvatarUpdateAsync(string userId, FileResult file)
	{
		if (file is null)
		{
			return null;
		}

		byte[] bytes = null;
		var stream = await file.OpenReadAsync();
		stream = await ImageCompressorV2.CompressImageAsync(stream, 40, 1920);
		using var memoryStream = new MemoryStream();
		await stream.CopyToAsync(memoryStream);
		bytes = memoryStream.ToArray();
		stream.Dispose();
		memoryStream.Dispose();

		if (bytes.Length > 0)
		{
			var request = new UpdateProfileImageRequest
			{
				ProfileImageRequest = new ProfileImageRequest
				{
						FileType = AppRes.imagejpeg,
						FileName = file?.FileName ?? "foo.jpg",
						Data = Convert.ToBase64String(bytes),
				},
			};
			var updateUserResponse = await personaProvider.UpdateUserPersonaProfileByIdAsync(userId, request);
			// The message is sent even when the update returned no persona, in which case it
			// carries a null URL.
			WeakReferenceMessenger.Default.Send(new UserAvatarUpdateItemMessage(updateUserResponse?.GetAvatarUrl()));
			return updateUserResponse;
		}

		return null;
	}

	/// <summary>
	/// Copies the file into the cache directory under its original name and returns a `FileResult`
	/// for that copy with the same content type. Null input gives null.
	/// </summary>
	public static async Task<FileResult> SaveTakenMediaPathAsync(FileResult fileResult)
	{
		if (fileResult != null)
		{
			var mediaPath = Path.Combine(FileSystem.CacheDirectory, fileResult.FileName);
			using var stream = await fileResult.OpenReadAsync();
			using var newStream = File.OpenWrite(mediaPath);
			await stream.CopyToAsync(newStream);
			return new FileResult(mediaPath, fileResult.ContentType);
		}
		return null;
	}
}
