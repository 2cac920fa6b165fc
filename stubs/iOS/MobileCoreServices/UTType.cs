// Stand-in for MobileCoreServices.UTType (iOS SDK): uniform type identifiers.
namespace MobileCoreServices {
	public static class UTType {
		public const string Content = "public.content";
		public const string Item = "public.item";
		public const string Data = "public.data";
	}
}
