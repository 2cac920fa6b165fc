// Stand-in for UIKit.UIViewPropertyAnimator (iOS SDK): as UIView.Animate here, StartAnimation makes the
// changes at once and then runs the completions with the end position.
using Foundation;

namespace UIKit {
	public class UIViewPropertyAnimator : NSObject {
		readonly List<Action> animations = new ();
		readonly List<Action<UIViewAnimatingPosition>> completions = new ();

		public UIViewPropertyAnimator (double duration, UIViewAnimationCurve curve, Action animations)
		{
			Duration = duration;
			if (animations is not null)
				this.animations.Add (animations);
		}

		public virtual double Duration { get; }
		public virtual bool Running { get; private set; }

		public virtual void AddAnimations (Action animation) => animations.Add (animation);
		public virtual void AddCompletion (Action<UIViewAnimatingPosition> completion) => completions.Add (completion);

		public virtual void StartAnimation ()
		{
			Running = true;
			foreach (var a in animations.ToArray ())
				a ();
			Running = false;
			foreach (var c in completions.ToArray ())
				c (UIViewAnimatingPosition.End);
		}
	}
}
