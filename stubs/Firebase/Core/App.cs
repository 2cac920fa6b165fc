// Stand-in for Firebase.Core.App (Firebase iOS binding): the default Firebase app. Configuring it only marks
// it configured; the services here need no project settings.
using Foundation;

namespace Firebase.Core;

public class App : NSObject
{
    static App? defaultInstance;
    static readonly object gate = new();

    App() : base(NSObjectFlag.Empty)
    {
    }

    /// <summary>The app made by Configure; null before it.</summary>
    public static App? DefaultInstance
    {
        get { lock (gate) return defaultInstance; }
    }

    public static void Configure()
    {
        lock (gate)
            defaultInstance ??= new App();
    }
}
