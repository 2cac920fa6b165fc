// Stand-in for Firebase.Auth.AuthDataResult (Firebase iOS binding): the outcome of a sign-in.
using Foundation;

namespace Firebase.Auth;

public class AuthDataResult : NSObject
{
    internal AuthDataResult(User user) : base(NSObjectFlag.Empty) => User = user;

    public User User { get; }
}
