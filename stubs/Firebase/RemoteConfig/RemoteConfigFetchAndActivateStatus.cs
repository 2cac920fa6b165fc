// Stand-in for Firebase.RemoteConfig.RemoteConfigFetchAndActivateStatus (Firebase iOS binding).
namespace Firebase.RemoteConfig;

public enum RemoteConfigFetchAndActivateStatus : long
{
    SuccessFetchedFromRemote,
    SuccessUsingPreFetchedData,
    Error
}
