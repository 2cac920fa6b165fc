using LanvaNix.Services.Analytics;
using LanvaNix.Services.Auth.Models;

namespace LanvaNix.Services.Firebase
{
    public delegate void FirebaseAuthChangedHandler(object sender, FirebaseUserEventArgs e);

    /// <summary>
    /// Builds a repository for a user and a device.
    /// </summary>
    public delegate T RepositoryCreationFunc<T>(string userId, string deviceId) where T : class;

    public enum FirebaseDatabaseType
    {
        Database,
        Firestore
    }

    public enum FirebaseOperationType
    {
        Create,
        Update
    }

    [Flags]
    public enum FirebaseChildEvents
    {
        Added = 1,
        Changed = 2,
        Removed = 4,
        Moved = 8
    }

    /// <summary>
    /// The Firebase user session (custom-token sign-in).
    /// </summary>
    public interface IFirebaseAuth
    {
        event FirebaseAuthChangedHandler AuthChanged;

        void Initialize();
        Task<bool> IsAuthenticatedAsync();
        Task<FirebaseUser> GetCurrentUserAsync();
        Task<FirebaseUser> SignInWithCustomTokenAsync(string firebaseJwtToken);
        Task SignOutAsync();
        Task WaitUntilAuthenticated();
    }

    public interface IFirebaseAnalytics
    {
        void SetUserInfo(OAuthUser userInfo);
        void Log(AnalyticsEvent analyticsEvent);
    }

    public interface IFirebaseDynamicLinks
    {
        Task<Uri> CreateDeepLink(string uri);
    }

    public interface IFirebaseStorageService
    {
        Task<UploadedImageResult> UploadImageAsync(Stream stream, string path, string attachmentName, string fileExtension);
        Task DeleteImageAsync(string path);
    }

    public interface IFirebaseRemoteConfig
    {
        event EventHandler<RemoteConfigUpdatedEventArgs> RemoteConfigUpdated;

        Task<bool> FetchAndRefreshConfigs();
        Task SetDefaultsAsync(Dictionary<string, object> defaults);
        void StartListeningForUpdates();
        void StopListeningForUpdates();
        bool GetBoolValue(string key);
        int GetIntValue(string key);
        double GetDoubleValue(string key);
        string GetStringValue(string key);
    }

    /// <summary>
    /// The realtime database under one collection path.
    /// </summary>
    public interface IFirebaseDatabase
    {
        Task<string> GetChildAutoId();
        Task CreateAsync<T>(string path, T data) where T : class;
        Task<T> GetAsync<T>(string path) where T : class;
        Task<bool> UpdateAsync<T>(string path, T data) where T : class;
        Task<bool> DeleteAsync(string path);
        Task<List<T>> GetItemsAsync<T>(FirebaseQuery query) where T : class;
        FirebaseChildListener<T> CreateChildListener<T>(string path, IFirebaseChildHandler<T> handler) where T : class;
        FirebaseChildListener<T> CreateChildListener<T>(FirebaseQuery query, IFirebaseChildHandler<T> handler) where T : class;
    }

    /// <summary>
    /// Receives a child listener's events.
    /// </summary>
    public interface IFirebaseChildHandler<T> where T : class
    {
        void OnEvent(FirebaseChildEvents eventType, T data, string previousChildKey);
        void OnError(Exception error);
    }

    public interface IFirestoreRepository<T> where T : class
    {
        Task<string> CreateAsync(T entity);
        Task<IList<T>> GetAllAsync();
        Task<T> GetAsync(string id);
        Task UpdateAsync(string id, T entity);
        Task BatchUpdateAsync(IDictionary<string, T> updates);
        Task DeleteAsync(string id);
    }
}

namespace LanvaNix.Services.Firebase.Models
{
    /// <summary>
    /// A value the server fills in on write (its clock).
    /// </summary>
    public enum FirebasePlaceholderValue
    {
        ServerTimestampDatabase,
        ServerTimestampFirestore
    }
}

namespace LanvaNix.Services.Analytics
{
    public interface IAnalytics
    {
        void SetUserInfo(OAuthUser userInfo);
        void Log(AnalyticsEvent analyticsEvent);
    }
}

namespace LanvaNix.Services.DataDog
{
    public interface IDataDogAnalytics
    {
        void SetUserInfo(OAuthUser userInfo);
        void Log(LanvaNix.Services.Analytics.AnalyticsEvent analyticsEvent);
    }
}
