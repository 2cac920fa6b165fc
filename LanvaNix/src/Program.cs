using Foundation;
using UIKit;

namespace LanvaNix;

public class Program
{
    // This is the main entry point of the application.
    static void Main(string[] args)
    {
        // Names AppDelegate as the delegate class, which starts MAUI.
        UIApplication.Main(args, null, typeof(AppDelegate));
    }
}
