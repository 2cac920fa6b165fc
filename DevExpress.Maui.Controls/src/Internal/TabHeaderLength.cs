/*
 * Defines a generic length: a non-negative number paired with a unit type, with value-based
 * equality and hashing. Also defines the event arguments that describe an add, remove, replace or
 * reset on a tab item collection.
 */
using System;

namespace DevExpress.Maui.Controls.Internal {
	public abstract class TabLength<TUnitType> {
		protected TabLength(double value) { }
		protected TabLength(double value, TUnitType unitType) {
			// Negative values and NaN are rejected, but zero and positive infinity pass.
			if (value < 0 || double.IsNaN(value))
				throw new ArgumentException("value is less than 0 or is not a number", "value");
			Value = value;
			UnitType = unitType;
		}
		public double Value { get; }
		public TUnitType UnitType { get; }
		public abstract bool IsAbsolute { get; }
		public abstract bool IsAuto { get; }
		public override bool Equals(object obj) {
			return obj != null && (obj is TabLength<TUnitType> && Equals((TabLength<TUnitType>)obj));
		}
		bool Equals(TabLength<TUnitType> other) {
			// double.Epsilon is the smallest positive double, so this test is effectively exact
			// equality of Value together with equal UnitType.
			return UnitType.Equals(other.UnitType) && Math.Abs(Value - other.Value) < double.Epsilon;
		}
		public override int GetHashCode() {
			return UnitType.GetHashCode() * 397 ^ Value.GetHashCode();
		}
		public override string ToString() {
			// The output uses the current culture, so 1.5 with unit Absolute gives "1.5.Absolute"
			// under an invariant-style culture.
			return string.Format("{0}.{1}", Value, UnitType);
		}
	}
	/// <summary>
	/// Each factory sets only the members its action uses, and the others keep their defaults of
	/// null or 0. For example, ReplaceEventArgs leaves OldIndex at 0, and ResetEventArgs leaves
	/// every item and index unset.
	/// </summary>
	internal class NotifyTabItemCollectionChangedEventArgs : EventArgs {
		public NotifyTabItemCollectionChangedEventArgs() { }
		public static NotifyTabItemCollectionChangedEventArgs AddEventArgs(int index, TabItem item) {
			return new NotifyTabItemCollectionChangedEventArgs {
				Action = NotifyTabItemCollectionChangedAction.Add,
				NewItem = item,
				NewIndex = index
			};
		}
		public static NotifyTabItemCollectionChangedEventArgs RemoveEventArgs(int index, TabItem item) {
			return new NotifyTabItemCollectionChangedEventArgs {
				Action = NotifyTabItemCollectionChangedAction.Remove,
				OldItem = item,
				OldIndex = index
			};
		}
		public static NotifyTabItemCollectionChangedEventArgs ReplaceEventArgs(int index, TabItem item, TabItem oldItem) {
			return new NotifyTabItemCollectionChangedEventArgs {
				Action = NotifyTabItemCollectionChangedAction.Replace,
				NewItem = item,
				NewIndex = index,
				OldItem = oldItem
			};
		}
		public static NotifyTabItemCollectionChangedEventArgs ResetEventArgs() {
			return new NotifyTabItemCollectionChangedEventArgs {
				Action = NotifyTabItemCollectionChangedAction.Reset
			};
		}
		public NotifyTabItemCollectionChangedAction Action { get; private set; }
		public TabItem NewItem { get; private set; }
		public TabItem OldItem { get; private set; }
		public int NewIndex { get; private set; }
		public int OldIndex { get; private set; }
	}
}
