// Stand-in for Foundation.NSErrorException (iOS SDK): an NSError thrown as a .NET exception, as the async
// forms of binding methods do.
namespace Foundation {
	public class NSErrorException : Exception {
		public NSErrorException (NSError error) : base (error?.LocalizedDescription)
		{
			Error = error ?? throw new ArgumentNullException (nameof (error));
		}

		public NSError Error { get; }
		public string Domain => Error.Domain;
		public nint Code => Error.Code;
	}
}
