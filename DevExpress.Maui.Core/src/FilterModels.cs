using System;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Core {
	/// <summary>
	/// Provides the settings applied to a check item that is generated in the filter menu.
	/// </summary>
	public sealed class FilterCheckItemModel : FilterCriteriaConverterModelBase<bool?> {
		/// <summary>
		/// Equal yields the operand and NotEqual its negation. Any other criterion, or a non-bool
		/// operand, yields null, which leaves the check item indeterminate.
		/// </summary>
		internal FilterCheckItemModel(FilterModelClient client, object element) : base(client, element, new CriteriaConverter<bool?>(
			filter => filter.Map<bool?>(new BinaryOperatorMapper<bool?>((name, value, type) => {
				var boolValue = value as bool?;
				return type switch {
					BinaryOperatorType.Equal => boolValue,
					BinaryOperatorType.NotEqual => !boolValue ?? null,
					_ => null
				};
			}), notOperatorMapper: new NotOperatorMapper<bool?>(x => !x ?? null), fallbackMapper: new FallbackMapper<bool?>(_ => null)),
			(value, propertyName) => value != null ? new BinaryOperator(propertyName, (value == true)) : null,
			restrictions => restrictions.Allow(BinaryOperatorType.Equal))) { }
		/// <summary>
		/// Gets or sets the value that is used to filter the bound data.
		/// </summary>
		public new bool? Value {
			get => GetValue<bool?>();
			set => SetValue(value, ApplyFilter);
		}
		protected internal override bool? CreateConverterValue() => (bool?)FilterModelHelper.GetEffectiveFilterValue(Value, Column.Type);
		protected override void UpdateFromConverterValue(bool? value) => Value = value;
	}
	/// <summary>
	/// Provides the settings applied to a switch item that is generated in the filter menu.
	/// </summary>
	public sealed class FilterSwitchItemModel : FilterCriteriaConverterModelBase<bool> {
		internal FilterSwitchItemModel(FilterModelClient client, object element) : base(client, element, new CriteriaConverter<bool>(
			filter => filter.Map(new BinaryOperatorMapper<bool>((name, value, type) => {
				// A non-bool or null operand counts as false.
				var boolValue = (value as bool?) ?? false;
				return type switch {
					BinaryOperatorType.Equal => boolValue,
					BinaryOperatorType.NotEqual => !boolValue,
					_ => false,
				};
			}), notOperatorMapper: new NotOperatorMapper<bool>(x => !x), fallbackMapper: new FallbackMapper<bool>(x => false)),
			(value, propertyName) => value ? new BinaryOperator(propertyName, value) : null,
			restrictions => restrictions.Allow(BinaryOperatorType.Equal))) { }
		/// <summary>
		/// Gets or sets the value that is used to filter the bound data.
		/// </summary>
		public new bool Value {
			get => GetValue<bool>();
			set => SetValue(value, ApplyFilter);
		}
		/// <summary>
		/// The unboxing cast throws if the effective value is null, so the helper must return a
		/// bool here.
		/// </summary>
		protected internal override bool CreateConverterValue() => (bool)FilterModelHelper.GetEffectiveFilterValue(Value, Column.Type);
		protected override void UpdateFromConverterValue(bool value) => Value = value;
	}
	/// <summary>
	/// Holds both directions of the value-to-criteria mapping, plus the check of whether the
	/// field's restrictions allow the generated operator.
	/// </summary>
	class CriteriaConverter<T> {
		public readonly Func<CriteriaOperator, T> ToValue;
		public readonly Func<T, string, CriteriaOperator> ToCriteria;
		public readonly Func<FilterRestrictions, bool> CanBuildFilter;
		public CriteriaConverter(Func<CriteriaOperator, T> toValue, Func<T, string, CriteriaOperator> toCriteria,
			Func<FilterRestrictions, bool> canBuildFilter) {
			ToValue = toValue;
			ToCriteria = toCriteria;
			CanBuildFilter = canBuildFilter;
		}
	}
}
