/*
 * Defines closed ranges of ints and of doubles. Each constructor orders the bounds so that Min
 * never exceeds Max. Each type has a Zero range and an Invalid marker whose bounds both equal the
 * type's MinValue. Validity is just inequality with that marker, and IsWithin returns false for
 * invalid ranges. Equality and hashing use both bounds.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
	public struct RangeI {
		public static RangeI Zero {  get => new RangeI(0, 0); }
		/// <summary>
		/// Because the marker is an ordinary range, a real range built from (int.MinValue,
		/// int.MinValue) counts as Invalid too.
		/// </summary>
		public static RangeI Invalid {  get => new RangeI(int.MinValue, int.MinValue); }
		public static bool operator ==(RangeI a, RangeI b) => a.Equals(b);
		public static bool operator !=(RangeI a, RangeI b) => !(a == b);
		readonly int min, max;
		public int Min { get => min; }
		public int Max { get => max; }
		public bool IsValid => this != Invalid;
		/// <summary>
		/// Swapped input is put in order: new RangeI(5, 2) stores Min 2 and Max 5, so it equals new
		/// RangeI(2, 5).
		/// </summary>
		public RangeI(int min, int max) {
			if(min <= max) {
				this.min = min;
				this.max = max;
			}
			else {
				this.min = max;
				this.max = min;
			}
		}
		public bool IsWithin(int value) {
			if(!IsValid)
				return false;
			// Both ends are inclusive: for [2, 5], IsWithin(2) and IsWithin(5) return true and
			// IsWithin(6) returns false.
			return value >= min && value <= max;
		}
		public override bool Equals(object obj) {
			if(obj == null || GetType() != obj.GetType())
				return false;
			RangeI shadow = (RangeI)obj;
			return min == shadow.min && max == shadow.max;
		}
		public override int GetHashCode() {
			// Equal ranges always hash alike; for example [2, 5] gives 2 ^ 5 = 7.
			return min ^ max;
		}
		public override string ToString() {
			return IsValid ? $"[RangeI: {Min} - {Max}]" : "[RangeI: Invalid]";
		}
	}
	public struct RangeD {
		public static RangeD Zero { get => new RangeD(0, 0); }
		/// <summary>
		/// As with RangeI, a range whose bounds are both double.MinValue reads as Invalid.
		/// </summary>
		public static RangeD Invalid { get => new RangeD(double.MinValue, double.MinValue); }
		public static bool operator ==(RangeD a, RangeD b) => a.Equals(b);
		public static bool operator !=(RangeD a, RangeD b) => !(a == b);
		readonly double min, max;
		public double Min { get => min; }
		public double Max { get => max; }
		public bool IsValid => this != Invalid;
		public RangeD(double min, double max) {
			if(min <= max) {
				this.min = min;
				this.max = max;
			}
			else {
				this.min = max;
				this.max = min;
			}
		}

		public bool IsWithin(int value) {
			if(!IsValid)
				return false;
			return value >= min && value <= max;
		}
		public override bool Equals(object obj) {
			if(obj == null || GetType() != obj.GetType())
				return false;
			RangeD shadow = (RangeD)obj;
			return min == shadow.min && max == shadow.max;
		}
		public override int GetHashCode() {
			return min.GetHashCode() ^ max.GetHashCode();
		}
		public override string ToString() {
			return IsValid ? $"[RangeD: {Min} - {Max}]" : "[RangeD: Invalid]";
		}
	}
}
