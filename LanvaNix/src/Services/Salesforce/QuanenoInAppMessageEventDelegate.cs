/*
 * Handles in-app message events: every message is allowed to show, and nothing happens when one is
 * shown or closed.
 */
using MELLEVEX;
using _Foundation = global::Foundation;

namespace LanvaNix.Services.Salesforce;

public class QuanenoInAppMessageEventDelegate : MelleVexInAppMessageEventDelegate
{
    public override bool ShouldShowInAppMessage(_Foundation.NSDictionary message)
    {
        return true;
    }

    public override void DidShowInAppMessage(_Foundation.NSDictionary message)
    {
    }

    public override void DidCloseInAppMessage(_Foundation.NSDictionary message)
    {
    }
}
