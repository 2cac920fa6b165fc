// Stand-in for UIKit.UIPrintInteractionController (iOS SDK): there is no printer here, so a
// presented print dialog ends without printing.
using System.Threading.Tasks;
using Foundation;

namespace UIKit {
	public class UIPrintInteractionController : NSObject {
		UIPrintInteractionController () : base (NSObjectFlag.Empty) { }
		public static UIPrintInteractionController SharedPrintController { get; } = new UIPrintInteractionController ();
		public virtual UIPrintInfo PrintInfo { get; set; }
		public virtual NSObject PrintingItem { get; set; }
		public virtual bool ShowsPageRange { get; set; }
		public virtual Task<UIPrintInteractionResult> PresentAsync (bool animated) => Task.FromResult (new UIPrintInteractionResult (this, false));
	}
}
