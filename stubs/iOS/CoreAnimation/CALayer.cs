// Stand-in for CoreAnimation.CALayer (iOS SDK): a layer's geometry, look and sublayers, kept as state.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace CoreAnimation {
	[Register ("CALayer", true)]
	public class CALayer : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("CALayer");

		readonly List<CALayer> sublayers = new ();

		public CALayer () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected CALayer (NSObjectFlag t) : base (t) { }
		protected internal CALayer (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static CALayer Create () => new CALayer ();

		public virtual CGRect Bounds { get; set; }
		public virtual CGPoint Position { get; set; }
		public virtual CGPoint AnchorPoint { get; set; } = new CGPoint (0.5, 0.5);
		public virtual nfloat ZPosition { get; set; }

		public virtual CGRect Frame {
			get => new CGRect (Position.X - Bounds.Width * AnchorPoint.X, Position.Y - Bounds.Height * AnchorPoint.Y, Bounds.Width, Bounds.Height);
			set {
				Bounds = new CGRect (Bounds.X, Bounds.Y, value.Width, value.Height);
				Position = new CGPoint (value.X + value.Width * AnchorPoint.X, value.Y + value.Height * AnchorPoint.Y);
			}
		}

		public virtual nfloat CornerRadius { get; set; }
		public virtual nfloat BorderWidth { get; set; }
		public virtual CGColor BorderColor { get; set; }
		public virtual CGColor BackgroundColor { get; set; }
		public virtual CGColor ShadowColor { get; set; }
		public virtual CGSize ShadowOffset { get; set; } = new CGSize (0, -3);
		public virtual float ShadowOpacity { get; set; }
		public virtual nfloat ShadowRadius { get; set; } = 3;
		public virtual CGPath ShadowPath { get; set; }
		public virtual bool MasksToBounds { get; set; }
		public virtual float Opacity { get; set; } = 1;
		public virtual bool Hidden { get; set; }
		public virtual CALayer Mask { get; set; }
		public virtual string Name { get; set; }
		public virtual nfloat ContentsScale { get; set; } = 1;
		public virtual NSObject Contents { get; set; }

		public virtual CALayer SuperLayer { get; private set; }
		public virtual CALayer [] Sublayers => sublayers.ToArray ();

		public virtual void AddSublayer (CALayer layer) => InsertSublayer (layer, sublayers.Count);

		public virtual void InsertSublayer (CALayer layer, int index)
		{
			if (layer is null)
				return;
			layer.RemoveFromSuperLayer ();
			sublayers.Insert (Math.Clamp (index, 0, sublayers.Count), layer);
			layer.SuperLayer = this;
		}

		public virtual void InsertSublayerBelow (CALayer layer, CALayer sibling) => InsertSublayer (layer, sibling is null ? 0 : Math.Max (0, sublayers.IndexOf (sibling)));
		public virtual void InsertSublayerAbove (CALayer layer, CALayer sibling) => InsertSublayer (layer, sibling is null ? sublayers.Count : sublayers.IndexOf (sibling) + 1);

		public virtual void RemoveFromSuperLayer ()
		{
			SuperLayer?.sublayers.Remove (this);
			SuperLayer = null;
		}

		/// <summary>
		/// These three are empty, so nothing is marked and no later display or layout pass calls
		/// back into the layer, as CoreAnimation would.
		/// </summary>
		public virtual void SetNeedsDisplay () { }
		public virtual void SetNeedsLayout () { }
		public virtual void LayoutSublayers () { }
		readonly Dictionary<string, CAAnimation> animations = new ();

		/// <summary>Keeps the animation under <paramref name="key"/> (a fresh key when null); nothing animates here.</summary>
		public virtual void AddAnimation (CAAnimation animation, string key)
		{
			if (animation is null)
				throw new ArgumentNullException (nameof (animation));
			// The instance itself is stored, while CoreAnimation adds a copy, so changes made to
			// the object after this call still show through AnimationForKey.
			animations [key ?? ("anim-" + animations.Count)] = animation;
		}

		public virtual CAAnimation AnimationForKey (string key) => key is not null && animations.TryGetValue (key, out var a) ? a : null;
		public virtual string [] AnimationKeys => animations.Count == 0 ? null : animations.Keys.ToArray ();
		public virtual void RemoveAllAnimations () => animations.Clear ();
		public virtual void RemoveAnimation (string key) { if (key is not null) animations.Remove (key); }
	}
}
