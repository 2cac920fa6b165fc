// Stand-in for UIKit.UIFont (iOS SDK): a font name and size, with metrics estimated from the size.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	public enum UIFontWeight {
		UltraLight,
		Thin,
		Light,
		Regular,
		Medium,
		Semibold,
		Bold,
		Heavy,
		Black,
	}

	[Register ("UIFont", true)]
	public class UIFont : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIFont");
		const string SystemFontName = ".SFUI-Regular";

		readonly string name;
		readonly nfloat size;
		readonly UIFontWeight weight;

		UIFont (string name, nfloat size, UIFontWeight weight) : base (NSObjectFlag.Empty)
		{
			this.name = name;
			this.size = size;
			this.weight = weight;
			InitializeHandle (NativeHandle.Zero, "fontWithName:size:");
		}

		protected UIFont (NSObjectFlag t) : base (t) { }
		protected internal UIFont (NativeHandle handle) : base (handle) { name = SystemFontName; size = SystemFontSize; }

		public override NativeHandle ClassHandle => class_ptr;

		public static nfloat SystemFontSize => 14;
		public static nfloat LabelFontSize => 17;
		public static nfloat ButtonFontSize => 18;
		public static nfloat SmallSystemFontSize => 12;

		/// <summary>A font of the given name; null for an empty name, as UIKit answers for a font it cannot find.</summary>
		public static UIFont FromName (string name, nfloat size) => string.IsNullOrEmpty (name) ? null : new UIFont (name, size, UIFontWeight.Regular);
		public static UIFont SystemFontOfSize (nfloat size) => new UIFont (SystemFontName, size, UIFontWeight.Regular);
		public static UIFont SystemFontOfSize (nfloat size, UIFontWeight weight) => new UIFont (SystemFontName, size, weight);
		public static UIFont BoldSystemFontOfSize (nfloat size) => new UIFont (".SFUI-Bold", size, UIFontWeight.Bold);
		public static UIFont ItalicSystemFontOfSize (nfloat size) => new UIFont (".SFUI-Italic", size, UIFontWeight.Regular);
		public static UIFont MonospacedDigitSystemFontOfSize (nfloat size, UIFontWeight weight) => new UIFont (SystemFontName, size, weight);

		public UIFont WithSize (nfloat size) => new UIFont (name, size, weight);

		public virtual UIFontDescriptor FontDescriptor => new UIFontDescriptor (name, size,
			(weight >= UIFontWeight.Semibold || name.Contains ("Bold", StringComparison.OrdinalIgnoreCase) ? UIFontDescriptorSymbolicTraits.Bold : 0) |
			(name.Contains ("Italic", StringComparison.OrdinalIgnoreCase) ? UIFontDescriptorSymbolicTraits.Italic : 0), UIFontDescriptorSystemDesign.Default);

		/// <summary>The font a descriptor describes, at <paramref name="pointSize"/> (its own size when 0).</summary>
		public static UIFont FromDescriptor (UIFontDescriptor descriptor, nfloat pointSize)
		{
			var traits = descriptor.SymbolicTraits;
			// Only Bold and Italic carry over, and the weight collapses to Bold or Regular, so a
			// Semibold font comes back Bold; UIKit keeps the descriptor's weight and other traits.
			var weight = traits.HasFlag (UIFontDescriptorSymbolicTraits.Bold) ? UIFontWeight.Bold : UIFontWeight.Regular;
			var name = descriptor.Name;
			if (traits.HasFlag (UIFontDescriptorSymbolicTraits.Italic) && !name.Contains ("Italic", StringComparison.OrdinalIgnoreCase))
				name += "-Italic";
			return new UIFont (name, pointSize == 0 ? descriptor.PointSize : pointSize, weight);
		}

		public virtual string Name => name;
		public virtual string FontName => name;
		/// <summary>
		/// The family name repeats the font name here, where UIKit gives the family apart from the
		/// face.
		/// </summary>
		public virtual string FamilyName => name;
		public virtual nfloat PointSize => size;
		public UIFontWeight Weight => weight;
		/// <summary>
		/// The metrics are fixed fractions of the size, so 17pt gives an ascender of 16.15 and a
		/// line height of 20.4; UIKit reads them from the font itself.
		/// </summary>
		public virtual nfloat Ascender => size * (nfloat) 0.95;
		public virtual nfloat Descender => -size * (nfloat) 0.25;
		public virtual nfloat CapHeight => size * (nfloat) 0.7;
		public virtual nfloat XHeight => size * (nfloat) 0.52;
		public virtual nfloat LineHeight => size * (nfloat) 1.2;
		public virtual nfloat Leading => 0;

		public override bool Equals (object obj) => obj is UIFont f && f.name == name && f.size == size && f.weight == weight;
		public override int GetHashCode () => HashCode.Combine (name, size, weight);
		public override string Description => $"font-family: \"{name}\"; font-size: {size}pt";
	}
}
