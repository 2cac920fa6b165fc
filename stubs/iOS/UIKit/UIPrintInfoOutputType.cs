// Stand-in for UIKit.UIPrintInfoOutputType (iOS SDK).
namespace UIKit {
	public enum UIPrintInfoOutputType : long { General, Photo, Grayscale, PhotoGrayscale }
}
