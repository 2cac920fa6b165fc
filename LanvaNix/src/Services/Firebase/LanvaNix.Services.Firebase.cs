using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Services.Firebase
{
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
	public sealed class FirebaseServerTimestampAttribute : FirebasePlaceholderAttribute
	{
		public FirebaseDatabaseType DatabaseType { get; }

		public FirebaseServerTimestampAttribute(FirebaseDatabaseType databaseType, bool applyOnCreate = true, bool applyOnUpdate = true)
			: base(applyOnCreate, applyOnUpdate)
		{
			this.DatabaseType = databaseType;
		}
	}

	public abstract class BaseFirebaseAuthImpl : IFirebaseAuth, IDisposable
	{
		public abstract event FirebaseAuthChangedHandler AuthChanged;

		public abstract void Initialize();
		public abstract Task<bool> IsAuthenticatedAsync();
		public abstract Task<FirebaseUser> GetCurrentUserAsync();
		public abstract Task<FirebaseUser> SignInWithCustomTokenAsync(string firebaseJwtToken);
		public abstract Task SignOutAsync();

		
		/// <summary>
		/// Completed once sign-in finishes; sign-out swaps in a fresh source so later waiters block
		/// until the next sign-in, while tasks already handed out stay completed.
		/// </summary>
		private TaskCompletionSource authTaskSource = new TaskCompletionSource();
		public virtual void Dispose() { }
		/// <summary>
		/// Returns the current source's task, so a caller that got it before a sign-out keeps the
		/// old completed task.
		/// </summary>
		public Task WaitUntilAuthenticated() => authTaskSource.Task;
		/// <summary>
		/// TrySetResult keeps repeated sign-in notifications from throwing on an already completed
		/// source.
		/// </summary>
		protected virtual void SignInCompleted() => this.authTaskSource.TrySetResult();
		protected virtual void SignOutCompleted() => this.authTaskSource = new TaskCompletionSource();
	}

	public class FirebaseAnalyticsImpl : IFirebaseAnalytics, IAnalytics
	{
		public virtual void SetUserInfo(Services.Auth.Models.OAuthUser userInfo)
		{
			// A null user or empty Uuid falls back to "unknown_user", so analytics and Crashlytics
			// always get the same non-empty id.
			var platformUserId = userInfo?.Uuid;
			if (string.IsNullOrEmpty(platformUserId))
				platformUserId = "unknown_user";

			global::Firebase.Analytics.Analytics.SetUserId(platformUserId);
			global::Firebase.Crashlytics.Crashlytics.SharedInstance.SetUserId(platformUserId);
		}

		public virtual void Log(AnalyticsEvent analyticsEvent)
		{
			// Only a null name is replaced; an empty event name is passed through as is.
			var platformEvent = analyticsEvent?.EventName;
			if (platformEvent == null)
				platformEvent = "unknown_event";

			// Keys are boxed to object for the platform API; a null event or null Parameters
			// leaves this null.
			var platformParameters = analyticsEvent?.Parameters?.ToDictionary(kvp => (object)kvp.Key, kvp => kvp.Value);

			global::Firebase.Analytics.Analytics.LogEvent(platformEvent, platformParameters);
		}
	}

	public class FirebaseDynamicLinksImpl : IFirebaseDynamicLinks
	{
		private const string AppStoreId = "YOUR_APP_STORE_ID";
		private const string FirebaseDomainPrefix = "https://links.app.example";
		private const string iOSBundleIdentifier = "com.example.app.ios";
		private const string AndroidPackageName = "com.example.app.android";
		public virtual async Task<Uri> CreateDeepLink(string uri)
		{
			if (uri == null) throw new ArgumentNullException(nameof(uri));

			//https://firebase.google.com/docs/dynamic-links/ios/receive
			var components = new global::Firebase.DynamicLinks.DynamicLinkComponents(new Foundation.NSUrl(uri), FirebaseDomainPrefix);
			components.IOSParameters = new global::Firebase.DynamicLinks.DynamicLinkiOSParameters(iOSBundleIdentifier);
			components.IOSParameters.AppStoreId = AppStoreId;
			components.AndroidParameters = new global::Firebase.DynamicLinks.DynamicLinkAndroidParameters(AndroidPackageName);

			// The long link is the fallback when shortening fails or returns nothing.
			var link = components.Url;
			try
			{
				var shortenResult = await components.GetShortenUrlAsync();
				if (shortenResult != null) link = shortenResult.ShortUrl;
			}
			catch (Exception ex)
			{
				// Shortening failures are reported but not rethrown, so the caller still gets the
				// long link.
				ex.ReportNonFatalException();
			}
			// Null only when the components produce no URL at all.
			return link != null ? new Uri(link.AbsoluteString) : null;
		}
	}

	public record UploadedImageResult(string ImageUrl, string ThumbnailUrl);

	public class FirebaseStorageService : IFirebaseStorageService
	{
		// Create a semaphore with an initial count of 1 to ensure only one task runs at a time
		private static readonly SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);  //Keep this static so that it's shared across all instances of this class
		protected readonly string firebaseStorageUrl;
		protected readonly global::Firebase.Storage.FirebaseStorage firebaseStorage;
		protected readonly IFirebaseAuth firebaseAuth;
		
		public FirebaseStorageService(IFirebaseAuth firebaseAuth)
		{
			this.firebaseAuth = firebaseAuth ?? throw new ArgumentNullException(nameof(firebaseAuth));
			// The token is fetched lazily on each storage request, so the user must be signed in
			// when an upload or delete runs, not at construction.
			var options = new global::Firebase.Storage.FirebaseStorageOptions { AuthTokenAsyncFactory = () => GetFirebaseUserAccessTokenAsync() };
			this.firebaseStorageUrl = "YOUR_FIREBASE_STORAGE_BUCKET";
			this.firebaseStorage = new global::Firebase.Storage.FirebaseStorage(this.firebaseStorageUrl, options);
		}

		public virtual async Task<UploadedImageResult> UploadImageAsync(Stream stream, string path, string attachmentName, string fileExtension)
		{
			if (stream == null) throw new ArgumentNullException(nameof(stream));
			if (string.IsNullOrWhiteSpace(path)) throw new ArgumentNullException(nameof(path));
			if (string.IsNullOrWhiteSpace(attachmentName)) throw new ArgumentNullException(nameof(attachmentName));
			if (string.IsNullOrWhiteSpace(fileExtension)) throw new ArgumentNullException(nameof(fileExtension));

			// Requires a seekable stream; copying from the start keeps the full image for the
			// original upload.
			stream.Position = 0;
			using var originalStream = new MemoryStream();
			await stream.CopyToAsync(originalStream);

			// The caller's extension is overwritten: both files are always named with "jpeg".
			fileExtension = SkiaSharp.SKEncodedImageFormat.Jpeg.ToString().ToLower();
			// Example: attachmentName "a1" gives "a1.jpeg" and "thumb_a1.jpeg".
			string thumbFileName = "thumb_" + attachmentName + "." + fileExtension;
			string fileName      = $"{attachmentName}.{fileExtension}";
			// The thumbnail reads from the caller's stream, rewound after the copy above.
			stream.Position = 0;
			var thumbnail = await _Common.Utils.ImageCompressorV2.CompressImageAsync(stream, 50, 512);
			

			try
			{
				//upload BOTH original and thumbnail
				originalStream.Position = 0;
				thumbnail.Position = 0;
				// Results come back in argument order, so index 0 is the original and index 1 the
				// thumbnail.
				var results = await Task.WhenAll(
					UploadAndFetchUrl(path, fileName, originalStream),
					UploadAndFetchUrl(path, thumbFileName, thumbnail)
				);

				// Any missing or non-absolute URL fails the whole upload, even if one file was
				// stored.
				if (results is not { Length: 2 } || results.Any(url => url == null || !Uri.IsWellFormedUriString(url, UriKind.Absolute)))
					throw new Exception("We encountered an issue while processing the image. Please try again.");

				// The caller's stream is disposed on success only; on failure the caller still
				// owns it.
				stream.Dispose();
				originalStream.Dispose();
				thumbnail.Dispose();
				return new UploadedImageResult(results[0], results[1]);
			}
			finally
			{
				// Runs on both paths; on success the thumbnail is disposed a second time here.
				if (thumbnail != null) await thumbnail.DisposeAsync();
			}                    
		}

		private async Task<string> UploadAndFetchUrl(string path, string fileName, Stream fileStream)
		{
			return await firebaseStorage.Child(path).Child(fileName).PutAsync(fileStream);
		}

		public virtual async Task DeleteImageAsync(string path)
		{
			try
			{
				// Delete failures are reported and swallowed, so callers cannot tell whether the
				// file was removed.
				await this.firebaseStorage.Child(path).DeleteAsync();
			}
			catch(Exception ex)
			{
				ex.ReportNonFatalException();
			}
		}

		protected virtual async Task<string> GetFirebaseUserAccessTokenAsync()
		{
            await semaphoreSlim.WaitAsync();
			try
			{
				var firebaseUser = await firebaseAuth.GetCurrentUserAsync();
				// Throws rather than returning null so a storage request without a signed-in user
				// fails instead of going unauthenticated.
				return firebaseUser?.IdToken ?? throw new Exception("Firebase user not authenticated");
			}
			finally 
			{
                semaphoreSlim.Release();
			}			
		}
	}

	public class FirebaseUserEventArgs : EventArgs
	{
		public FirebaseUser User { get; }

		public FirebaseUserEventArgs(FirebaseUser user)
		{
			this.User = user;
		}
	}

	public class RemoteConfigUpdatedEventArgs : EventArgs { }

	/// <summary>
	/// PlatformDispose is set by the platform code that attached the listener; until then removing
	/// does nothing.
	/// </summary>
	public class FirebaseChildListener : IDisposable
	{
		internal Action PlatformDispose { get; set; }
		public virtual void Dispose() => RemoveListener();

		public virtual void RemoveListener() => this.PlatformDispose?.Invoke();
	}

	public class FirebaseChildListener<T> : FirebaseChildListener where T : class
	{
		public FirebaseQuery Query { get; }

		private IFirebaseChildHandler<T> Handler { get; }

		internal FirebaseChildListener(IFirebaseChildHandler<T> handler)
		{
			this.Handler = handler;
		}

		internal FirebaseChildListener(FirebaseQuery query, IFirebaseChildHandler<T> handler) : this(handler)
		{
			this.Query = query;
		}

		/// <summary>
		/// A null handler makes events and errors no-ops.
		/// </summary>
		internal void InvokeEvent(FirebaseChildEvents eventType, T data, string previousChildKey)
			=> this.Handler?.OnEvent(eventType, data, previousChildKey);

		internal void InvokeError(Exception error) => this.Handler?.OnError(error);
	}

	public class FirebaseQuery
	{
		public const string OrderByKey = "OrderByKey";
		public string Path { get; private set; }

		public string StartAt { get; private set; }

		public string EndAt { get; private set; }

		public string OrderKey { get; private set; }

		/// <summary>
		/// Defaults are a limit of 10 from the start of the ordering.
		/// </summary>
		public int Limit { get; private set; } = 10;

		/// <summary>
		/// True means limit-to-first, false limit-to-last; the last Limit call wins.
		/// </summary>
		public bool FirstOrLast { get; private set; } = true;

		private FirebaseQuery() { }

		/// <summary>
		/// Each Build returns the same instance, so further builder calls change a query already
		/// built.
		/// </summary>
		public class Builder
		{
			private readonly FirebaseQuery firebaseQuery;
			public Builder()
			{
				firebaseQuery = new FirebaseQuery();
			}

			public Builder WithPath(string path)
			{
				this.firebaseQuery.Path = path;

				return this;
			}

			public Builder LimitToFirst(int limit)
			{
				this.firebaseQuery.Limit = limit;
				this.firebaseQuery.FirstOrLast = true;

				return this;
			}

			public Builder LimitToLast(int limit)
			{
				this.firebaseQuery.Limit = limit;
				this.firebaseQuery.FirstOrLast = false;

				return this;
			}

			public Builder WithStartAt(string startAt)
			{
				this.firebaseQuery.StartAt = startAt;

				return this;
			}

			public Builder WithEndAt(string endAt)
			{
				this.firebaseQuery.EndAt = endAt;

				return this;
			}

			public Builder WithOrderKey(string orderKey)
			{
				this.firebaseQuery.OrderKey = orderKey;

				return this;
			}

			public Builder OrderedByKey()
			{
				// Uses the sentinel constant, so a child literally named "OrderByKey" cannot be
				// ordered by through WithOrderKey.
				this.firebaseQuery.OrderKey = OrderByKey;

				return this;
			}

			public FirebaseQuery Build() => this.firebaseQuery;
		}
	}

	public class FirebaseUser
	{
		public string Uid { get; set; }
		public string IdToken { get; set; }
		public string ProviderId { get; set; }
		public string DisplayName { get; set; }
		public string Email { get; set; }
	}

	public class RepositoryFactory
	{
		private readonly AuthenticationService authService;
		private readonly DeviceInfoService deviceService;

		public static RepositoryFactory NewFactory() => Locator.GetService<RepositoryFactory>();

		public RepositoryFactory(AuthenticationService authService, DeviceInfoService deviceService)
		{
			this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
			this.deviceService = deviceService ?? throw new ArgumentNullException(nameof(deviceService));
		}

		public async Task<T> CreateRepositoryAsync<T>(RepositoryCreationFunc<T> creationFunc) where T : class
		{
			// The false argument is passed unchanged to GetAuthenticatedUserAsync.
			var userId = (await authService.GetAuthenticatedUserAsync(false))?.Uuid;
			var deviceId = deviceService.DeviceId;
			// No store is created without both a user id and a device id; the caller gets null
			// instead.
			if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(deviceId))
				return null;

			return creationFunc?.Invoke(userId, deviceId);
		}
	}
}
