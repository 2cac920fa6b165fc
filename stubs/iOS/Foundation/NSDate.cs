// Stand-in for Foundation.NSDate (iOS SDK): a point in time, as seconds since 2001-01-01 UTC.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSDate", true)]
	public class NSDate : NSObject, IComparable<NSDate> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSDate");
		static readonly DateTime referenceDate = new DateTime (2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		readonly double seconds;

		public NSDate () : this ((DateTime.UtcNow - referenceDate).TotalSeconds) { }

		NSDate (double secondsSinceReferenceDate) : base (NSObjectFlag.Empty)
		{
			seconds = secondsSinceReferenceDate;
			InitializeHandle (NativeHandle.Zero, "initWithTimeIntervalSinceReferenceDate:");
		}

		/// <summary>
		/// A date wrapped from a handle holds zero seconds, the reference date, in this stub,
		/// unlike the binding, which keeps the native date's time.
		/// </summary>
		protected internal NSDate (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static NSDate Now => new NSDate ();
		public static NSDate DistantFuture => new NSDate (63113904000.0);
		public static NSDate DistantPast => new NSDate (-63114076800.0);

		public double SecondsSinceReferenceDate => seconds;
		public double SecondsSince1970 => seconds + 978307200.0;

		public static NSDate FromTimeIntervalSinceReferenceDate (double secs) => new NSDate (secs);
		public static NSDate FromTimeIntervalSince1970 (double secs) => new NSDate (secs - 978307200.0);
		public static NSDate FromTimeIntervalSinceNow (double secs) => new NSDate (new NSDate ().seconds + secs);

		public NSDate AddSeconds (double seconds) => new NSDate (this.seconds + seconds);

		public static explicit operator DateTime (NSDate d) => referenceDate.AddSeconds (d.seconds);

		public static explicit operator NSDate (DateTime dt)
		{
			if (dt.Kind == DateTimeKind.Unspecified)
				throw new ArgumentException ("DateTime.Kind must be Utc or Local", nameof (dt));
			return new NSDate ((dt.ToUniversalTime () - referenceDate).TotalSeconds);
		}

		public int CompareTo (NSDate other) => seconds.CompareTo (other?.seconds ?? double.MinValue);
		public override bool Equals (object obj) => obj is NSDate d && d.seconds == seconds;
		public override int GetHashCode () => seconds.GetHashCode ();
		public override string Description => ((DateTime) this).ToString ("yyyy-MM-dd HH:mm:ss +0000");
	}
}
