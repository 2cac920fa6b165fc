/*
 * Computes lengths for a row of grid-style sizes within a length budget. Measure takes
 * ConstrainedSize items, whose GridLength is absolute, auto (read lazily from a delegate) or star,
 * and returns one length per item in input order. Star items share what absolute and auto items
 * leave, once those whose Min or Max binds have been fixed at that bound. Constraint carries a
 * star item's bounds and weight through that fitting. FitToBudget separately caps a list of
 * lengths so their sum fits a budget, using Coerce as its clamp.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// One item of a row: its GridLength, the bounds a star share is clamped to, and a delegate
    /// that supplies the length of an auto item.
    /// </summary>
    public struct ConstrainedSize : IEquatable<ConstrainedSize> {
        double? contentLength;

        public ConstrainedSize(GridLength Length
            , double MinLength = 0
            , double MaxLength = double.MaxValue
            , Func<double>? ContentLengthDelegate = null) 
        {
            this.Length = Length;
            this.MinLength = MinLength;
            this.MaxLength = MaxLength;
            this.ContentLengthDelegate = ContentLengthDelegate;
            contentLength = null;
        }

        public GridLength Length { get; set; }
        public double MinLength { get; set; }
        public double MaxLength { get; set; }
        public Func<double>? ContentLengthDelegate { get; set; }
        /// <summary>
        /// Invokes the delegate at most once per instance and caches the result, or 0 when there is
        /// no delegate. Because this is a struct, reading the property mutates that copy, and the
        /// cache stays with the copy that was read.
        /// </summary>
        public double ContentLength => contentLength ?? (contentLength = ContentLengthDelegate?.Invoke() ?? 0).Value;

        public override string ToString(){
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("ConstrainedSize");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
                stringBuilder.Append(' ');
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Reading ContentLength here can invoke the delegate and fill the cache.
        /// </summary>
        private bool PrintMembers(global::System.Text.StringBuilder builder){
            builder.Append("Length = ");
            builder.Append(Length.ToString());
            builder.Append(", MinLength = ");
            builder.Append(MinLength.ToString());
            builder.Append(", MaxLength = ");
            builder.Append(MaxLength.ToString());
            builder.Append(", ContentLengthDelegate = ");
            builder.Append((object?)ContentLengthDelegate);
            builder.Append(", ContentLength = ");
            builder.Append(ContentLength.ToString());
            return true;
        }

        public static bool operator !=(ConstrainedSize left, ConstrainedSize right) => !(left == right);

        public static bool operator ==(ConstrainedSize left, ConstrainedSize right) => left.Equals(right);

        /// <summary>
        /// Hash and equality include the cached contentLength, so an instance that has read
        /// ContentLength and an otherwise identical one that has not compare unequal; delegates
        /// compare by Delegate equality.
        /// </summary>
        public override readonly int GetHashCode() => ((((EqualityComparer<GridLength>.Default.GetHashCode(Length) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(MinLength)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(MaxLength)) * -1521134295 + EqualityComparer<Func<double>?>.Default.GetHashCode(ContentLengthDelegate)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(contentLength));

        public override readonly bool Equals(object? obj) => obj is ConstrainedSize && Equals((ConstrainedSize)obj);

        public readonly bool Equals(ConstrainedSize other) => EqualityComparer<GridLength>.Default.Equals(Length, other.Length) && EqualityComparer<double>.Default.Equals(MinLength, other.MinLength) && EqualityComparer<double>.Default.Equals(MaxLength, other.MaxLength) && EqualityComparer<Func<double>?>.Default.Equals(ContentLengthDelegate, other.ContentLengthDelegate) && EqualityComparer<double?>.Default.Equals(contentLength, other.contentLength);

        /// <summary>
        /// Returns the constructor arguments only; the cached content length is not included.
        /// </summary>
        public readonly void Deconstruct(out GridLength Length, out double MinLength, out double MaxLength, out Func<double>? ContentLengthDelegate){
            Length = this.Length;
            MinLength = this.MinLength;
            MaxLength = this.MaxLength;
            ContentLengthDelegate = this.ContentLengthDelegate;
        }
    }

    /// <summary>
    /// A star item's Min, Max and star count, queued while Measure fixes items at their bounds.
    /// </summary>
    internal struct Constraint : IEquatable<Constraint> {
        public Constraint(double Min, double Max, double StarCount){
            this.Min = Min;
            this.Max = Max;
            this.StarCount = StarCount;
        }

        public double Min { get; set; }
        public double Max { get; set; }
        public double StarCount { get; set; }
        public override readonly string ToString(){
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
            stringBuilder.Append("Constraint");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
                stringBuilder.Append(' ');
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        private readonly bool PrintMembers(global::System.Text.StringBuilder builder){
            builder.Append("Min = ");
            builder.Append(Min.ToString());
            builder.Append(", Max = ");
            builder.Append(Max.ToString());
            builder.Append(", StarCount = ");
            builder.Append(StarCount.ToString());
            return true;
        }

        public static bool operator !=(Constraint left, Constraint right) => !(left == right);

        public static bool operator ==(Constraint left, Constraint right) => left.Equals(right);

        public override readonly int GetHashCode() => ((EqualityComparer<double>.Default.GetHashCode(Min) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(Max)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(StarCount));

        public override readonly bool Equals(object? obj) => obj is Constraint && Equals((Constraint)obj);

        public readonly bool Equals(Constraint other) => EqualityComparer<double>.Default.Equals(Min, other.Min) && EqualityComparer<double>.Default.Equals(Max, other.Max) && EqualityComparer<double>.Default.Equals(StarCount, other.StarCount);

        public readonly void Deconstruct(out double Min, out double Max, out double StarCount){
            Min = this.Min;
            Max = this.Max;
            StarCount = this.StarCount;
        }
    }

    public static class SizeCalculator {
        /// <summary>
        /// Min is tested first, so when min exceeds max a value below min returns min, and any
        /// other value above max returns max.
        /// </summary>
        public static T Coerce<T>(this T value, T min, T max) where T : IComparable {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }

        /// <summary>
        /// Absolute and auto items are yielded as they are reached and added to the used total. At
        /// the first star item the rest of the row is read in one pass, so every later item, star
        /// or not, is yielded from the final loop, still in input order.
        /// </summary>
        public static IEnumerable<double> Measure(this IEnumerable<ConstrainedSize> row, double budget) {
            double sum_of_abs_sizes = 0d;
            using var enumerator = row.GetEnumerator();
            while(enumerator.MoveNext()) {
                if(enumerator.Current.Length.IsAbsolute) {
                    sum_of_abs_sizes += enumerator.Current.Length.Value;
                    yield return enumerator.Current.Length.Value;
                }
                else if(enumerator.Current.Length.IsAuto) {
                    sum_of_abs_sizes += enumerator.Current.ContentLength;
                    yield return enumerator.Current.ContentLength;
                }
                else if(sum_of_abs_sizes > budget) {
                    yield return enumerator.Current.MinLength;
                }
                else {
                    // calculate the star weight
                    double sum_of_star_counts = 0d;
                    var remainingSizes = new Queue<ConstrainedSize>();
                    Queue<Constraint> fitConstraints = new Queue<Constraint>();

                    do {
                        if(enumerator.Current.Length.IsStar) {
                            fitConstraints.Enqueue(new Constraint(enumerator.Current.MinLength, enumerator.Current.MaxLength, enumerator.Current.Length.Value));
                            sum_of_star_counts += enumerator.Current.Length.Value;
                        }
                        if(enumerator.Current.Length.IsAbsolute)
                            sum_of_abs_sizes += enumerator.Current.Length.Value;
                        if(enumerator.Current.Length.IsAuto)
                            sum_of_abs_sizes += enumerator.Current.ContentLength;
                        remainingSizes.Enqueue(enumerator.Current);
                    } while(enumerator.MoveNext());

                    // This is the length per star unit left after fixed sizes. For example, budget
                    // 100, absolute 20 and stars 1 and 1 give 40. It is 0 with no stars, and
                    // negative when later fixed sizes push the total past the budget.
                    var star_weight = sum_of_star_counts > double.Epsilon ? (budget - sum_of_abs_sizes) / sum_of_star_counts : 0;
                    var currentTestConstraints = fitConstraints;
                    var nextTestConstraints = new Queue<Constraint>();

                    /* try to fit all min constraints */
                    double test_star_weight = star_weight;
                    // Stars whose Min exceeds their share are fixed at Min and removed from the
                    // star total, and the weight is recomputed. Passes repeat on the survivors
                    // swapped into currentTestConstraints until a pass leaves the weight
                    // unchanged. Continuing the example with the first star's Min at 50: 50 > 40
                    // fixes it, the total becomes 70, the weight becomes 30, and the second star
                    // stays.
                    do {
                        test_star_weight = star_weight;
                        while(currentTestConstraints.TryDequeue(out var item)) {
                            if(item.Min > star_weight * item.StarCount - double.Epsilon) {
                                sum_of_abs_sizes += item.Min;
                                sum_of_star_counts -= item.StarCount;
                                star_weight = sum_of_star_counts > double.Epsilon ? (budget - sum_of_abs_sizes) / sum_of_star_counts : 0;
                            }
                            else {
                                nextTestConstraints.Enqueue(item);
                            }
                        }
                        var tmp = currentTestConstraints;
                        currentTestConstraints = nextTestConstraints;
                        nextTestConstraints = tmp;
                    } while (test_star_weight != star_weight);

                    /* try to fit all max constraints */
                    do {
                        test_star_weight = star_weight;
                        while(currentTestConstraints.TryDequeue(out var item)) {
                            // The same loop for Max, run over the stars left unfixed by the min
                            // pass; a star whose Max is below its share is fixed at Max, which
                            // raises the weight for the rest.
                            if(item.Max < star_weight * item.StarCount + double.Epsilon) {
                                sum_of_abs_sizes += item.Max;
                                sum_of_star_counts -= item.StarCount;
                                star_weight = sum_of_star_counts > double.Epsilon ? (budget - sum_of_abs_sizes) / sum_of_star_counts : 0;
                            }
                            else {
                                nextTestConstraints.Enqueue(item);
                            }
                        }
                        var tmp = currentTestConstraints;
                        currentTestConstraints = nextTestConstraints;
                        nextTestConstraints = tmp;
                    } while (test_star_weight != star_weight);

                    /* calculate leftover sizes */
                    while(remainingSizes.TryDequeue(out var remainingsize)) {
                        // Each star is yielded as weight times its count, clamped to its own
                        // MinLength and MaxLength. The example yields 20, 50 (30 raised to Min)
                        // and 30, which sum to the budget.
                        if(remainingsize.Length.IsStar) {
                            var star_size = star_weight * remainingsize.Length.Value;
                            if(star_size < remainingsize.MinLength) {
                                yield return remainingsize.MinLength;
                            }
                            else if(star_size > remainingsize.MaxLength) {
                                yield return remainingsize.MaxLength;
                            }
                            else {
                                yield return star_size;
                            }
                        }
                        if(remainingsize.Length.IsAbsolute)
                            yield return remainingsize.Length.Value;
                        if(remainingsize.Length.IsAuto)
                            yield return remainingsize.ContentLength;
                    }
                }
            }
        }

        /// <summary>
        /// Caps every size at one shared boundary chosen so that the capped sum reaches the budget,
        /// and clamps negatives to 0. For 10, 30, 60 with budget 70 the boundary is 30, giving 10,
        /// 30, 30; with budget 200 it is 60 and nothing changes. The input is enumerated several
        /// times, so a lazy source is re-run each time.
        /// </summary>
        public static IEnumerable<double> FitToBudget(this IEnumerable<double> sizes, double budget) {
            double upperBoundary = sizes.Order().GetUpperBoundaryToFit(budget);
            return sizes.Select(it => it.Coerce(0, upperBoundary));
        }

        /// <summary>
        /// Walks the sorted sizes while raising a common cap, where sum is the total when every
        /// size is capped at prev. When raising the cap to the next size would reach the budget,
        /// the remainder is split among the count minus index sizes still capped. If the smallest
        /// size times count already reaches the budget, each gets budget divided by count. An empty
        /// sequence makes First throw InvalidOperationException.
        /// </summary>
        static double GetUpperBoundaryToFit(this IOrderedEnumerable<double> sizes, double budget) {
            int count = sizes.Count();
            var min = sizes.First();
            var sum = count * min;
            if (sum >= budget)
                return budget / count;
            var prev = min;
            var index = 1;
            foreach (var item in sizes.Skip(1)) {
                var newSum = sum + (item - prev) * (count - index);
                if (newSum >= budget)
                    return prev + (budget - sum) / (count - index);
                sum = newSum;
                index++;
                prev = item;
            }
            return prev;
        }
    }
}
