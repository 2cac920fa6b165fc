using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A filter model holding one value that converts to and from its column's filter (a check
	/// or switch item): setting Value applies the filter built from it, and a filter set from
	/// outside is read back into Value.
	/// </summary>
	public abstract class FilterCriteriaConverterModelBase<T> : FilterModelBase {
		readonly CriteriaConverter<T> converter;
		internal FilterCriteriaConverterModelBase(FilterModelClient client, object element, CriteriaConverter<T> converter) : base(client, element) {
			this.converter = converter;
		}
		public T Value {
			get => GetValue<T>();
			set => SetValue(value, ApplyFilter);
		}
		protected internal abstract T CreateConverterValue();
		protected abstract void UpdateFromConverterValue(T value);
		internal override CriteriaOperator BuildFilter() => converter.ToCriteria(CreateConverterValue(), PropertyName);
		internal override bool CanBuildFilterCore() => converter.CanBuildFilter(Column.GetFilterRestrictions());
		/// <summary>
		/// Reads the current filter back without applying it again.
		/// </summary>
		internal override async Task UpdateCoreAsync() {
			await base.UpdateCoreAsync();
			DoInLockedState(() => UpdateFromConverterValue(converter.ToValue(Filter)));
		}
	}
}
