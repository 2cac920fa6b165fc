/*
 * Keeps one effective fill for a parent element, built from a color and a brush, and reports each
 * change of it through the callback given to the constructor. Setting Color or Brush, a property
 * change on the current brush or a gradient invalidation recomputes ActualValue, where a solid or
 * empty brush collapses into a plain color. A held mutable brush gets the parent's binding context
 * and event subscriptions, and loses both when replaced.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Core.Internal {
	public class DXBrushConnector {
		/// <summary>
		/// Matches by simple type name only, so a type named ImmutableBrush in any namespace
		/// counts; such brushes are never subscribed to and never get a binding context.
		/// </summary>
		public static bool IsImmutableBrush(Brush brush) => brush?.GetType().Name == "ImmutableBrush"; 
		Microsoft.Maui.Graphics.Color color;
		Brush brush;
		WeakSubscriber.ISubscriber<PropertyChangedEventHandler> brushPropertyChangedHandler;
		WeakSubscriber.ISubscriber<EventHandler> gradientBrushInvalidateRequestedHandler;
		/// <summary>
		/// lockUpdate makes every Update a no-op; lockOnActualValueChanged still lets ActualValue
		/// change but keeps the callback silent. Only SetValue sets them.
		/// </summary>
		bool lockUpdate, lockOnActualValueChanged;
		readonly Action<ColorOrBrush, ColorOrBrush> onActualValueChanged;
		readonly bool listenBrushChanges;
		public Microsoft.Maui.Graphics.Color Color {
			get => color;
			set => SetPropertyHelper.Set(ref color, value, Update);
		}
		public Brush Brush {
			get { return brush; }
			set { SetBrush(value); }
		}
		BindableObject Parent { get; }
		public ColorOrBrush ActualValue { [return: System.Diagnostics.CodeAnalysis.NotNull] get; private set; } = ColorOrBrush.Empty;
		public DXBrushConnector(BindableObject parent, Action<ColorOrBrush, ColorOrBrush> onActualValueChanged, bool listenBrushChanges = true) {
			Parent = parent;
			this.onActualValueChanged = onActualValueChanged;
			this.listenBrushChanges = listenBrushChanges;
			if(Parent != null) {
				Parent.BindingContextChanged += (s, e) => {
					if(Brush != null)
						UpdateBrushBindingContext(Brush);
				};
			}
		}
		/// <summary>
		/// Both inputs are written while updates are locked, so they are combined in a single
		/// Update and the callback fires at most once.
		/// </summary>
		public void SetValue(Microsoft.Maui.Graphics.Color color, Brush brush, bool raiseOnActualValueChanged = true) {
			if(!raiseOnActualValueChanged)
				lockOnActualValueChanged = true;
			lockUpdate = true;
			Color = color;
			Brush = brush;
			lockUpdate = false;
			Update(new ColorOrBrush(Color, Brush));
			lockOnActualValueChanged = false;
		}
		void SetBrush(Brush value) {
			// Swapping one null brush for another, such as null for an empty immutable brush, just
			// stores it, with no subscription, binding-context or update work.
			if(IsNullBrush(brush) && IsNullBrush(value))
				brush = value;
			else {
				var oldBrush = brush;
				brush = value;
				OnBrushChanged(oldBrush, brush);
			}
		}
		void OnBrushChanged(Brush ov, Brush nv) {
			// The old brush is detached and loses its inherited binding context before the new one
			// gets the parent's context and its subscriptions; ActualValue is recomputed last.
			if(ov != null) {
				Unsubscribe(ov);
				ClearBrushBindingContext(ov);
			}
			if(nv != null) {
				UpdateBrushBindingContext(nv);
				Subscribe(nv);
			}
			Update();
		}
		void Unsubscribe(Brush brush) {
			if(!listenBrushChanges)
				return;
			if(brushPropertyChangedHandler != null) {
				brush.PropertyChanged -= brushPropertyChangedHandler.Handler;
				brushPropertyChangedHandler = null;
			}
			if(gradientBrushInvalidateRequestedHandler != null) {
				((GradientBrush)brush).InvalidateGradientBrushRequested -= gradientBrushInvalidateRequestedHandler.Handler;
				gradientBrushInvalidateRequestedHandler = null;
			}
		}
		void Subscribe(Brush brush) {
			if(!listenBrushChanges)
				return;
			if(IsImmutableBrush(brush))
				return;
			// Both handlers just call Update; the subscriber's Handler is what is attached here
			// and detached in Unsubscribe.
			brushPropertyChangedHandler = WeakSubscriber.Create<DXBrushConnector, PropertyChangedEventArgs, PropertyChangedEventHandler>(this,
				(x, s, e) => x.Update(),
				(x, o) => ((Brush)o).PropertyChanged -= x.Handler,
				x => new PropertyChangedEventHandler(x.OnEvent));
			brush.PropertyChanged += brushPropertyChangedHandler.Handler;
			if(brush is GradientBrush gradientBrush) {
				gradientBrushInvalidateRequestedHandler = WeakSubscriber.Create<DXBrushConnector, EventArgs, EventHandler>(this,
					(x, s, e) => x.Update(),
					(x, o) => ((GradientBrush)o).InvalidateGradientBrushRequested -= x.Handler,
					x => new EventHandler(x.OnEvent));
				gradientBrush.InvalidateGradientBrushRequested += gradientBrushInvalidateRequestedHandler.Handler;
			}
		}
		void Update() {
			Update(new ColorOrBrush(Color, Brush));
		}
		void Update(ColorOrBrush newValue) {
			if(lockUpdate)
				return;
			var oldValue = ActualValue;
			// Skips only when old and new are both plain colors that are Equals. For example, old
			// Color red and a new SolidColorBrush of red both resolve to Color red, so no callback
			// is raised.
			if(!oldValue.IsBrush && !newValue.IsBrush && Equals(oldValue.Color, newValue.Color))
				return;
			ActualValue = newValue;
			if(!lockOnActualValueChanged)
				onActualValueChanged(oldValue, ActualValue);
		}
		bool IsNullBrush(Brush brush) {
			if(brush == null)
				return true;
			// A mutable brush counts as a real brush even when empty; only an immutable one may
			// count as none.
			return IsImmutableBrush(brush) && brush.IsNullOrEmpty();
		}
		void UpdateBrushBindingContext(Brush brush) {
			if(Parent == null || IsImmutableBrush(brush))
				return;
			MauiReflection.BindableObject.SetInheritedBindingContext(brush, Parent.BindingContext);
		}
		void ClearBrushBindingContext(Brush brush) {
			if(Parent == null || IsImmutableBrush(brush))
				return;
			MauiReflection.BindableObject.SetInheritedBindingContext(brush, null);
		}
		public struct ColorOrBrush : IEquatable<ColorOrBrush> {
			public static readonly ColorOrBrush Empty = new ColorOrBrush(null, null);
			public readonly Microsoft.Maui.Graphics.Color Color;
			public readonly Brush Brush;
			public bool IsBrush => Brush != null;
			public bool IsEmpty => !IsBrush && Color == null;
			public ColorOrBrush(Microsoft.Maui.Graphics.Color color, Brush brush) {
				Color = null;
				Brush = null;
				// An empty brush keeps the color; a SolidColorBrush becomes its own color with
				// Brush left null; any other brush is kept and Color stays null.
				if(brush.IsNullOrEmpty()) {
					Color = color;
					return;
				}
				if(brush is SolidColorBrush solidColorBrush) {
					Color = solidColorBrush.Color;
					return;
				}
				Brush = brush;
			}
			public override int GetHashCode() {
				// Hashing is not supported, so values of this type cannot serve as dictionary or
				// set keys.
				throw new NotSupportedException();
			}
			public bool Equals(ColorOrBrush other) {
				// A value holding a brush is unequal to everything, itself included; two color
				// values are equal only when they hold the same Color instance, since the
				// comparison is by reference.
				if(other.IsBrush || IsBrush)
					return false;
				return (object)other.Color == (object)Color;
			}
			public override bool Equals(object obj) {
				if(obj is ColorOrBrush) {
					var a = (ColorOrBrush)obj;
					return Equals(a);
				}
				return false;
			}
			public static bool operator == (ColorOrBrush left, ColorOrBrush right) {
				return left.Equals(right);
			}
			public static bool operator != (ColorOrBrush left, ColorOrBrush right) {
				return !(left == right);
			}
			public UIKit.UIColor ToPlatformColor() => Color?.ToPlatform();
			public CoreAnimation.CALayer ToPlatformBrush() {
				if(Brush == null)
					return null;
				return ((Paint)Brush).ToCALayer(CoreGraphics.CGRect.Empty);
			}
		}
	}
}
