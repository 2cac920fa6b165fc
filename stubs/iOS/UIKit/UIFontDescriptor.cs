// Stand-in for UIKit.UIFontDescriptor (iOS SDK): a font's name, size, traits and design.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIFontDescriptor", true)]
	public class UIFontDescriptor : NSObject {
		internal UIFontDescriptor (string name, nfloat pointSize, UIFontDescriptorSymbolicTraits traits, UIFontDescriptorSystemDesign design) : base (NSObjectFlag.Empty)
		{
			Name = name;
			PointSize = pointSize;
			SymbolicTraits = traits;
			Design = design;
			InitializeHandle (NativeHandle.Zero, "initWithFontAttributes:");
		}

		protected internal UIFontDescriptor (NativeHandle handle) : base (handle) { Name = string.Empty; }

		public virtual string Name { get; }
		public virtual nfloat PointSize { get; }
		public virtual UIFontDescriptorSymbolicTraits SymbolicTraits { get; }
		internal UIFontDescriptorSystemDesign Design { get; }

		/// <summary>
		/// This always succeeds and keeps the name; UIKit can return null when no face has the
		/// requested traits.
		/// </summary>
		public virtual UIFontDescriptor CreateWithTraits (UIFontDescriptorSymbolicTraits symbolicTraits) => new UIFontDescriptor (Name, PointSize, symbolicTraits, Design);
		public virtual UIFontDescriptor CreateWithDesign (UIFontDescriptorSystemDesign design) => new UIFontDescriptor (design == UIFontDescriptorSystemDesign.Default ? Name : ".SFUI-" + design, PointSize, SymbolicTraits, design);
		public virtual UIFontDescriptor CreateWithSize (nfloat newPointSize) => new UIFontDescriptor (Name, newPointSize, SymbolicTraits, Design);
	}

	[Flags]
	public enum UIFontDescriptorSymbolicTraits : uint {
		Italic = 1 << 0,
		Bold = 1 << 1,
		Expanded = 1 << 5,
		Condensed = 1 << 6,
		MonoSpace = 1 << 10,
		Vertical = 1 << 11,
		UIOptimized = 1 << 12,
		TightLeading = 1 << 15,
		LooseLeading = 1 << 16,
	}

	public enum UIFontDescriptorSystemDesign {
		Default,
		Rounded,
		Serif,
		Monospaced,
	}
}
