/*
 * Callback contract for ad lifecycle events; every member has an empty default body, so an
 * implementer overrides only the events it needs.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Platforms.Views
{
    public interface IAdManager
    {
        void DidReceiveAd(BaseAdViewItem viewItem) { }

        void DidFailToReceiveAd(BaseAdViewItem viewItem) { }

        void DidRecordImpression() { }

        void DidRecordClick() { }

        void DidDismissScreen() { }

        void WillPresentScreen() { }

        void WillDismissScreen() { }

        void DidReceiveAdViewAppEvent(string name, string info) { }
    }
}
