using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A filter model for a range of its column's values: Minimum and Maximum come from the data
	/// (or CustomMin and CustomMax), From and To from the current filter (the whole range when
	/// there is none). Setting From or To applies the range filter.
	/// </summary>
	public abstract class FilterRangeModelBase<T> : FilterModelBase where T : struct, IComparable {
		internal FilterRangeModelBase(FilterModelClient client, object element) : base(client, element) { }
		public T From {
			get => GetValue<T>();
			set => SetValue(value, ApplyFilter);
		}
		public T To {
			get => GetValue<T>();
			set => SetValue(value, ApplyFilter);
		}
		public T Minimum {
			get => GetValue<T>();
			private set => SetValue(value);
		}
		public T Maximum {
			get => GetValue<T>();
			private set => SetValue(value);
		}
		public T? CustomMin {
			get => GetValue<T?>();
			set => SetValue(value, Update);
		}
		public T? CustomMax {
			get => GetValue<T?>();
			set => SetValue(value, Update);
		}
		protected abstract CriteriaOperator BuildFilterCore();
		protected abstract Tuple<T, T> ParseFilter();
		protected abstract Tuple<T, T> ValidateRange(Tuple<object, object> range);
		internal override CriteriaOperator BuildFilter() => BuildFilterCore();
		/// <summary>
		/// Loads the data's smallest and largest values, then reads From and To from the filter,
		/// without applying anything.
		/// </summary>
		internal override async Task UpdateCoreAsync() {
			await base.UpdateCoreAsync();
			var values = (await Client.GetUniqueValues(CountsIncludeMode.Exclude, true))?.Value;
			var list = values?.Match(x => x.ToList(), x => x.Select(c => c.Value).ToList());
			var present = list?.Where(x => x != null && !(x is DBNull)).ToList();
			DoInLockedState(() => {
				if(present != null && present.Count > 0) {
					var range = ValidateRange(Tuple.Create(present.Min(), present.Max()));
					Minimum = CustomMin ?? range.Item1;
					Maximum = CustomMax ?? range.Item2;
				} else {
					Minimum = CustomMin ?? default;
					Maximum = CustomMax ?? default;
				}
				var current = Filter == null ? null : ParseFilter();
				From = current?.Item1 ?? Minimum;
				To = current?.Item2 ?? Maximum;
			});
		}
	}
}
