// Stand-in for Firebase.DynamicLinks.DynamicLink (Firebase iOS binding): the deep link a dynamic link leads to.
using Foundation;

namespace Firebase.DynamicLinks;

public class DynamicLink : NSObject
{
    internal DynamicLink(NSUrl url) : base(NSObjectFlag.Empty) => Url = url;

    public NSUrl? Url { get; }
}
