// Stand-in for Firebase.Storage.FirebaseStorageOptions (the Firebase Storage client the app calls).
namespace Firebase.Storage;

public class FirebaseStorageOptions
{
    /// <summary>Gives the signed-in user's token; asked for on every request, which fails if it throws.</summary>
    public Func<Task<string>>? AuthTokenAsyncFactory { get; set; }
}
