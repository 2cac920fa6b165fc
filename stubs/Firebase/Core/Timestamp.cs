// Stand-in for Firebase.Core.Timestamp (Firebase iOS binding): a point in time, as Firestore stores it.
using Foundation;

namespace Firebase.Core;

/// <summary>
/// Whole seconds since 1970 plus nanoseconds, converted from and to NSDate and compared by value.
/// </summary>
public class Timestamp : NSObject
{
    Timestamp(long seconds, int nanoseconds) : base(NSObjectFlag.Empty)
    {
        Seconds = seconds;
        Nanoseconds = nanoseconds;
    }

    public static Timestamp Create(NSDate date)
    {
        ArgumentNullException.ThrowIfNull(date);
        var seconds = date.SecondsSince1970;
        var whole = (long)Math.Floor(seconds);
        return new Timestamp(whole, (int)Math.Round((seconds - whole) * 1e9));
    }

    public long Seconds { get; }
    public int Nanoseconds { get; }

    public NSDate DateValue => NSDate.FromTimeIntervalSince1970(Seconds + Nanoseconds / 1e9);

    public override bool Equals(object? obj) => obj is Timestamp t && t.Seconds == Seconds && t.Nanoseconds == Nanoseconds;
    public override int GetHashCode() => HashCode.Combine(Seconds, Nanoseconds);
}
