// Stand-in for Foundation.NSNumber (iOS SDK): a boxed number.
using System.Globalization;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSNumber", true)]
	public class NSNumber : NSValue, IComparable<NSNumber> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSNumber");

		readonly object value;

		NSNumber (object value) : base (NSObjectFlag.Empty)
		{
			this.value = value;
			InitializeHandle (NativeHandle.Zero, "initWithValue:");
		}

		public NSNumber (int value) : this ((object) value) { }
		public NSNumber (uint value) : this ((object) value) { }
		public NSNumber (long value) : this ((object) value) { }
		public NSNumber (ulong value) : this ((object) value) { }
		public NSNumber (double value) : this ((object) value) { }
		public NSNumber (float value) : this ((object) value) { }
		protected NSNumber (decimal value) : this ((object) value) { }
		public NSNumber (bool value) : this ((object) value) { }
		public NSNumber (nint value) : this ((object) (long) value) { }
		public NSNumber (nfloat value) : this ((object) (double) value) { }

		/// <summary>
		/// From a handle the value here is 0, while the real class reads the native number.
		/// </summary>
		protected internal NSNumber (NativeHandle handle) : base (handle)
		{
			value = 0;
		}

		public override NativeHandle ClassHandle => class_ptr;

		public static NSNumber FromInt32 (int value) => new NSNumber (value);
		public static NSNumber FromInt (int value) => new NSNumber (value);
		public static NSNumber FromUInt32 (uint value) => new NSNumber (value);
		public static NSNumber FromInt64 (long value) => new NSNumber (value);
		public static NSNumber FromUInt64 (ulong value) => new NSNumber (value);
		public static NSNumber FromNInt (nint value) => new NSNumber (value);
		public static NSNumber FromNUInt (nuint value) => new NSNumber ((ulong) value);
		public static NSNumber FromDouble (double value) => new NSNumber (value);
		public static NSNumber FromFloat (float value) => new NSNumber (value);
		public static NSNumber FromNFloat (nfloat value) => new NSNumber (value);
		public static NSNumber FromBoolean (bool value) => new NSNumber (value);

		/// <summary>
		/// Convert rounds fractions to nearest, even on ties (2.5 gives 2, 2.7 gives 3), and throws
		/// OverflowException out of range; NSNumber's accessors truncate (2.7 gives 2) and don't
		/// throw.
		/// </summary>
		public int Int32Value => Convert.ToInt32 (value, CultureInfo.InvariantCulture);
		public uint UInt32Value => Convert.ToUInt32 (value, CultureInfo.InvariantCulture);
		public long Int64Value => Convert.ToInt64 (value, CultureInfo.InvariantCulture);
		public ulong UInt64Value => Convert.ToUInt64 (value, CultureInfo.InvariantCulture);
		public long LongValue => Int64Value;
		public ulong UnsignedLongValue => UInt64Value;
		public ushort UInt16Value => Convert.ToUInt16 (value, CultureInfo.InvariantCulture);
		public nint NIntValue => (nint) Int64Value;
		public nuint NUIntValue => (nuint) UInt64Value;
		public double DoubleValue => Convert.ToDouble (value, CultureInfo.InvariantCulture);
		public float FloatValue => Convert.ToSingle (value, CultureInfo.InvariantCulture);
		public nfloat NFloatValue => (nfloat) DoubleValue;
		public bool BoolValue => Convert.ToBoolean (value, CultureInfo.InvariantCulture);

		public byte ByteValue => Convert.ToByte (value, CultureInfo.InvariantCulture);
		public short Int16Value => Convert.ToInt16 (value, CultureInfo.InvariantCulture);

		/// <summary>The Objective-C type encoding of the boxed value ("c" for a bool, as on iOS).</summary>
		public string ObjCType => value switch {
			bool or sbyte => "c",
			byte => "C",
			short => "s",
			ushort => "S",
			int => "i",
			uint => "I",
			long => "q",
			ulong => "Q",
			float => "f",
			_ => "d",
		};
		/// <summary>
		/// A boxed bool gives "True" or "False" here, while NSNumber gives "1" or "0".
		/// </summary>
		public virtual string StringValue => Convert.ToString (value, CultureInfo.InvariantCulture);

		public override string Description => StringValue;
		public override string ToString () => StringValue;

		public static implicit operator NSNumber (int value) => new NSNumber (value);
		public static implicit operator NSNumber (long value) => new NSNumber (value);
		public static implicit operator NSNumber (double value) => new NSNumber (value);
		public static implicit operator NSNumber (float value) => new NSNumber (value);
		public static implicit operator NSNumber (bool value) => new NSNumber (value);
		public static explicit operator int (NSNumber source) => source.Int32Value;
		public static explicit operator long (NSNumber source) => source.Int64Value;
		public static explicit operator double (NSNumber source) => source.DoubleValue;
		public static explicit operator float (NSNumber source) => source.FloatValue;
		public static explicit operator bool (NSNumber source) => source.BoolValue;

		public override bool Equals (object obj) => obj is NSNumber n && n.DoubleValue.Equals (DoubleValue);
		public override int GetHashCode () => DoubleValue.GetHashCode ();
		public override bool IsEqual (NSObject anObject) => Equals (anObject);
		public int CompareTo (NSNumber other) => DoubleValue.CompareTo (other?.DoubleValue ?? double.NaN);
	}
}
