// Stand-in for UIKit.UIPrintInfo (iOS SDK): the settings of one print job.
using Foundation;

namespace UIKit {
	public class UIPrintInfo : NSObject {
		UIPrintInfo () : base (NSObjectFlag.Empty) { }
		public static UIPrintInfo PrintInfo => new UIPrintInfo ();
		public virtual UIPrintInfoOutputType OutputType { get; set; }
		public virtual string JobName { get; set; }
	}
}
