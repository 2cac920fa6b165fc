// Stand-in for Firebase.Auth.AuthStateDidChangeListenerHandler (Firebase iOS binding).
namespace Firebase.Auth;

/// <summary>Told the signed-in user whenever it changes (null when signed out).</summary>
public delegate void AuthStateDidChangeListenerHandler(Auth auth, User? user);
