// Stand-in for the Either type of DevExpress's helper library (DevExpress.Data package).
using System;

namespace DevExpress {
	/// <summary>
	/// Makes the one-sided values that convert to any Either with that side.
	/// </summary>
	public static class Either {
		public static LeftValue<TLeft> AsLeft<TLeft>(TLeft value) => new LeftValue<TLeft>(value);
		public static RightValue<TRight> AsRight<TRight>(TRight value) => new RightValue<TRight>(value);
		public readonly struct LeftValue<T> {
			public T Value { get; }
			public LeftValue(T value) { Value = value; }
		}
		public readonly struct RightValue<T> {
			public T Value { get; }
			public RightValue(T value) { Value = value; }
		}
	}
	/// <summary>
	/// A value that is either a TLeft or a TRight.
	/// </summary>
	public readonly struct Either<TLeft, TRight> {
		readonly bool isRight;
		readonly TLeft left;
		readonly TRight right;
		Either(bool isRight, TLeft left, TRight right) {
			this.isRight = isRight;
			this.left = left;
			this.right = right;
		}
		public static Either<TLeft, TRight> Left(TLeft value) => new Either<TLeft, TRight>(false, value, default);
		public static Either<TLeft, TRight> Right(TRight value) => new Either<TLeft, TRight>(true, default, value);
		public static implicit operator Either<TLeft, TRight>(Either.LeftValue<TLeft> value) => Left(value.Value);
		public static implicit operator Either<TLeft, TRight>(Either.RightValue<TRight> value) => Right(value.Value);
		public bool IsLeft() => !isRight;
		public bool IsRight() => isRight;
		public TLeft LeftValue() => isRight ? throw new InvalidOperationException("The value is a right one.") : left;
		public TRight RightValue() => isRight ? right : throw new InvalidOperationException("The value is a left one.");
		public TLeft LeftOrDefault() => isRight ? default : left;
		public TRight RightOrDefault() => isRight ? right : default;
		public T Match<T>(Func<TLeft, T> left, Func<TRight, T> right) => isRight ? right(this.right) : left(this.left);
	}
}
