/*
 * Builds MAUI bindable properties whose callbacks are typed by the owning class and the value type
 * rather than by BindableObject and object. The public overloads only work out a name, a default
 * value, a binding mode and callbacks, then pass them on, directly or through another overload, to
 * one of four static Core methods. Each Core method wraps every callback it gets in a lambda that
 * casts the object and the values, and passes null for each callback that was not given.
 */
using System;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// TOwner is the declaring type given to the framework for every property made here, attached
	/// ones included; it also types the object passed to the callbacks of non-attached properties.
	/// </summary>
	public class BPRegistrar<TOwner> {
		// The callers name the binding mode, the change and the coerce callbacks in several ways
		// (bindingMode, defaultBindingMode, updateMode, propertyBindingMode; change, onChanged, ...);
		// each name is the same setting.
		// Preferred when several overloads fit the same call.
		[System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		public BindableProperty Create<T>(string name, T defaultValue = default, BPChangeDelegate<TOwner, T> changed = null, BPCoerceDelegate<TOwner, T> coerce = null, BPValidateDelegate<TOwner> validate = null, BindingMode mode = BindingMode.OneWay, BindingMode? bindingMode = null,
			BindingMode? defaultBindingMode = null, BindingMode? updateMode = null, BindingMode? propertyBindingMode = null, BPChangeDelegate<TOwner, T> propertyChanedDelegate = null, BPChangeDelegate<TOwner, T> onChanged = null, BPChangeDelegate<TOwner, T> change = null, BPCoerceDelegate<TOwner, T> coerceDelegate = null) {
			// The first non-null value wins, in the order written: bindingMode,
			// defaultBindingMode, updateMode, propertyBindingMode, and only then mode, so mode:
			// TwoWay with updateMode: OneTime yields OneTime. The change callbacks follow the same
			// rule, and so do coerce and then coerceDelegate. No default value factory and no
			// changing callback are passed from here.
			return CreateCore(name, defaultValue, bindingMode ?? defaultBindingMode ?? updateMode ?? propertyBindingMode ?? mode, null, validate, coerce ?? coerceDelegate, null, changed ?? propertyChanedDelegate ?? onChanged ?? change);
		}
		public BindableProperty Create<T>(string name, T defaultValue, BindingMode mode) {
			// Whichever six-argument overload the compiler picks for this call, the property gets
			// this mode and no change, coerce or validate callback.
			return Create(name, defaultValue, null, null, null, mode);
		}
		public BindableProperty Create<T>(string name, T defaultValue, BindingMode mode, BPChangeDelegate<TOwner, T> change) {
			return Create(name, defaultValue, change, null, null, mode);
		}
		// The property is named after the field it is stored in: ItemsSourceProperty gives "ItemsSource".
		public BindableProperty Create<T>(T defaultValue = default, BPChangeDelegate<TOwner, T> propertyChanged = null, [System.Runtime.CompilerServices.CallerMemberName] string fieldName = null) {
			// A field without the suffix keeps its full name, so a field Foo registers Foo; the
			// mode is the OneWay default.
			return Create(fieldName.EndsWith("Property") ? fieldName.Substring(0, fieldName.Length - "Property".Length) : fieldName, defaultValue, propertyChanged);
		}
		public BindableProperty Create<T>(string name, T defaultValue, BPChangeDelegate<TOwner, T> onChanged, BPCoerceDelegate<TOwner, T> coerce, BPValidateDelegate<TOwner> validate, BindingMode mode) {
			return CreateCore(name, defaultValue, mode, null, validate, coerce, null, onChanged);
		}
		// Only a change callback: the default value is the type's default.
		public BindableProperty Create<T>(string name, BPChangeDelegate<TOwner, T> changed) {
			return Create(name, default(T), changed);
		}
		// The property is named by an expression on the owner (x => x.Value).
		public BindableProperty Create<T>(System.Linq.Expressions.Expression<Func<TOwner, T>> property, T defaultValue = default, BPChangeDelegate<TOwner, T> changed = null, BPCoerceDelegate<TOwner, T> coerce = null, BPValidateDelegate<TOwner> validate = null, BindingMode mode = BindingMode.OneWay) {
			// Only the member's name is used. The body must be a bare member access: a computed
			// body such as x => x.Count + 1, or one the compiler wraps in a conversion, is not a
			// MemberExpression and the cast throws InvalidCastException.
			return Create(((System.Linq.Expressions.MemberExpression)property.Body).Member.Name, defaultValue, changed, coerce, validate, mode);
		}
		public BindableProperty Create<T>(string name, T defaultValue, BPChangeDelegate<TOwner, T> changed, BindingMode mode) {
			return Create(name, defaultValue, changed, null, null, mode);
		}
		public BindablePropertyKey CreateReadOnly<T>(string name, T defaultValue = default, BPChangeDelegate<TOwner, T> changed = null, BPCoerceDelegate<TOwner, T> coerce = null, BPValidateDelegate<TOwner> validate = null, BPChangeDelegate<TOwner, T> propertyChanedDelegate = null) {
			// No mode is taken here, because the core method always registers read-only properties
			// as OneWayToSource; the returned key is what the owner needs to set the value.
			return CreateReadOnlyCore(name, defaultValue, null, validate, coerce, null, changed ?? propertyChanedDelegate);
		}
		public BindableProperty CreateAttached<TTarget, T>(string getMethodName, T defaultValue, BPChangeDelegate<TTarget, T> changed = null, BPCoerceDelegate<TTarget, T> coerce = null, BPValidateDelegate<TTarget> validate = null, BindingMode mode = BindingMode.OneWay) {
			// The name comes from the accessor name, so GetRow registers Row; the framework sees
			// TOwner as declaring type, while the callbacks get the object typed as TTarget.
			return CreateAttachedCore(GetAttachedPropertyName(getMethodName), defaultValue, mode, null, validate, coerce, null, changed);
		}
		public BindableProperty CreateAttachedWithDefaultValueFactory<TTarget, T>(string getMethodName, Func<TTarget, T> defaultValueFactory, BPChangeDelegate<TTarget, T> changed = null, BPCoerceDelegate<TTarget, T> coerce = null, BPValidateDelegate<TTarget> validate = null, BindingMode mode = BindingMode.OneWay) {
			// default(T) is only the registered fallback; the factory is called with each target
			// to make that target's own default.
			return CreateAttachedCore(GetAttachedPropertyName(getMethodName), default(T), mode, defaultValueFactory, validate, coerce, null, changed);
		}
		public BindablePropertyKey CreateAttachedReadOnly<TTarget, T>(string getMethodName, T defaultValue, BPChangeDelegate<TTarget, T> changed = null, BPCoerceDelegate<TTarget, T> coerce = null, BPValidateDelegate<TTarget> validate = null) {
			return CreateAttachedReadOnlyCore(GetAttachedPropertyName(getMethodName), defaultValue, null, validate, coerce, null, changed);
		}
		static string GetAttachedPropertyName(string getMethodName) {
			// The check is case-sensitive, so getRow is rejected, and so is any name not beginning
			// with Get.
			if(!getMethodName.StartsWith("Get"))
				throw new ArgumentException("Get method name should starts with 'Get'", "getMethodName");
			// Drops exactly the three letters of Get: GetIsOpen gives IsOpen, and a bare Get gives
			// an empty name.
			return getMethodName.Substring(3);
		}
		#region Core
		public static BindableProperty CreateCore<T>(string name, T defaultValue, BindingMode mode, Func<TOwner, T> defaultValueFactory, BPValidateDelegate<TOwner> validate, BPCoerceDelegate<TOwner, T> coerce, BPChangeDelegate<TOwner, T> changing, BPChangeDelegate<TOwner, T> changed) {
			// The object is cast through object to TOwner, which lets the generic cast compile and
			// throws InvalidCastException for an object of another type; old and new values are
			// cast to T, while validate gets the value uncast.
			return BindableProperty.Create(
				name, typeof(T), typeof(TOwner),
				defaultValue, mode,
				validate != null ? new BindableProperty.ValidateValueDelegate((x, v) => validate((TOwner)(object)x, v)) : null,
				changed != null ? new BindableProperty.BindingPropertyChangedDelegate((x, ov, nv) => changed((TOwner)(object)x, (T)ov, (T)nv)) : null,
				changing != null ? new BindableProperty.BindingPropertyChangingDelegate((x, ov, nv) => changing((TOwner)(object)x, (T)ov, (T)nv)) : null,
				coerce != null ? new BindableProperty.CoerceValueDelegate((x, v) => coerce((TOwner)(object)x, (T)v)) : null,
				defaultValueFactory != null ? new BindableProperty.CreateDefaultValueDelegate((x) => defaultValueFactory((TOwner)(object)x)) : null);
		}
		public static BindablePropertyKey CreateReadOnlyCore<T>(string name, T defaultValue, Func<TOwner, T> defaultValueFactory, BPValidateDelegate<TOwner> validate, BPCoerceDelegate<TOwner, T> coerce, BPChangeDelegate<TOwner, T> changing, BPChangeDelegate<TOwner, T> changed) {
			// Same wrapping as CreateCore, but the mode is fixed to OneWayToSource whatever the
			// caller wants.
			return BindableProperty.CreateReadOnly(
				name,
				typeof(T),
				typeof(TOwner),
				defaultValue,
				BindingMode.OneWayToSource,
				validate != null ? new BindableProperty.ValidateValueDelegate((x, v) => validate((TOwner)(object)x, v)) : null,
				changed != null ? new BindableProperty.BindingPropertyChangedDelegate((x, ov, nv) => changed((TOwner)(object)x, (T)ov, (T)nv)) : null,
				changing != null ? new BindableProperty.BindingPropertyChangingDelegate((x, ov, nv) => changing((TOwner)(object)x, (T)ov, (T)nv)) : null,
				coerce != null ? new BindableProperty.CoerceValueDelegate((x, v) => coerce((TOwner)(object)x, (T)v)) : null,
				defaultValueFactory != null ? new BindableProperty.CreateDefaultValueDelegate((x) => defaultValueFactory((TOwner)(object)x)) : null);
		}
		public static BindableProperty CreateAttachedCore<TTarget, T>(string name, T defaultValue, BindingMode mode, Func<TTarget, T> defaultValueFactory, BPValidateDelegate<TTarget> validate, BPCoerceDelegate<TTarget, T> coerce, BPChangeDelegate<TTarget, T> changing, BPChangeDelegate<TTarget, T> changed) {
			// Attached properties still report TOwner as declaring type; only the callbacks and
			// the default factory see the object as TTarget.
			return BindableProperty.CreateAttached(
				name, typeof(T), typeof(TOwner),
				defaultValue, mode,
				validate != null ? new BindableProperty.ValidateValueDelegate((x, v) => validate((TTarget)(object)x, v)) : null,
				changed != null ? new BindableProperty.BindingPropertyChangedDelegate((x, ov, nv) => changed((TTarget)(object)x, (T)ov, (T)nv)) : null,
				changing != null ? new BindableProperty.BindingPropertyChangingDelegate((x, ov, nv) => changing((TTarget)(object)x, (T)ov, (T)nv)) : null,
				coerce != null ? new BindableProperty.CoerceValueDelegate((x, v) => coerce((TTarget)(object)x, (T)v)) : null,
				defaultValueFactory != null ? new BindableProperty.CreateDefaultValueDelegate((x) => defaultValueFactory((TTarget)(object)x)) : null);
		}
		public static BindablePropertyKey CreateAttachedReadOnlyCore<TTarget, T>(string name, T defaultValue, Func<TTarget, T> defaultValueFactory, BPValidateDelegate<TTarget> validate, BPCoerceDelegate<TTarget, T> coerce, BPChangeDelegate<TTarget, T> changing, BPChangeDelegate<TTarget, T> changed) {
			return BindableProperty.CreateAttachedReadOnly(
				name,
				typeof(T),
				typeof(TOwner),
				defaultValue,
				BindingMode.OneWayToSource,
				validate != null ? new BindableProperty.ValidateValueDelegate((x, v) => validate((TTarget)(object)x, v)) : null,
				changed != null ? new BindableProperty.BindingPropertyChangedDelegate((x, ov, nv) => changed((TTarget)(object)x, (T)ov, (T)nv)) : null,
				changing != null ? new BindableProperty.BindingPropertyChangingDelegate((x, ov, nv) => changing((TTarget)(object)x, (T)ov, (T)nv)) : null,
				coerce != null ? new BindableProperty.CoerceValueDelegate((x, v) => coerce((TTarget)(object)x, (T)v)) : null,
				defaultValueFactory != null ? new BindableProperty.CreateDefaultValueDelegate((x) => defaultValueFactory((TTarget)(object)x)) : null);
		}
		#endregion
	}
}
