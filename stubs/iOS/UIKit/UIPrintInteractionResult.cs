// Stand-in for UIKit.UIPrintInteractionResult (iOS SDK).
namespace UIKit {
	public class UIPrintInteractionResult {
		public UIPrintInteractionController PrintInteractionController { get; }
		public bool Completed { get; }
		public UIPrintInteractionResult (UIPrintInteractionController controller, bool completed)
		{
			PrintInteractionController = controller;
			Completed = completed;
		}
	}
}
