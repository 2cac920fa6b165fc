/*
 * Provides list helpers and a way to read and write named members of objects at run time.
 * PropertyAccessor.Create turns a type and a name into an accessor. DataRow and DataRowView use
 * their string indexer. Plain properties and fields use either compiled expressions or reflection,
 * as chosen from ON.iOS. Dotted paths become a chain of simple accessors. PropertyAccessorCache
 * keeps one accessor per type and name. IListExtensions adds binary search and range insert and
 * remove, and hands off to List<T> when it can. The weak PropertyChanging handler gives its base a
 * static action that unsubscribes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
namespace DevExpress.Maui.Core.Internal {
	public static class IListExtensions {
		/// <summary>
		/// Searches the whole list with the default comparer. The result is only meaningful if the
		/// list is already sorted by that comparer.
		/// </summary>
		public static int BinarySearch<T>(this IList<T> list, T item) {
			return BinarySearch(list, 0, list.Count, item, Comparer<T>.Default);
		}
		/// <summary>
		/// A null comparer falls back to Comparer&lt;T&gt;.Default. index and count limit the
		/// search to list[index] through list[index + count - 1].
		/// </summary>
		public static int BinarySearch<T>(this IList<T> list, int index, int count, T item, IComparer<T> comparer) {
			if(comparer == null) comparer = Comparer<T>.Default;
			return BinarySearchCore(list, index, count, item, comparer);
		}
		static int BinarySearchCore<T>(IList<T> list, int index, int count, T item, IComparer<T> comparer) {
			int lo = index;
			// hi is inclusive. With count 0 it starts below lo, so the loop is skipped and ~index
			// is returned.
			int hi = index + count - 1;
			while(lo <= hi) {
				// The midpoint is computed as lo plus half the gap, so that lo + hi cannot
				// overflow int on large indices.
				int i = lo + ((hi - lo) >> 1);
				int order = comparer.Compare(item, list[i]);
				if(order == 0) return i;
				if(order > 0) {
					lo = i + 1;
				} else {
					hi = i - 1;
				}
			}
			// When the item is not found, returns the bitwise complement of the insertion point,
			// which is negative. Example: searching for 4 in [1,3,5], i=1 (4>3) sets lo=2, then
			// i=2 (4<5) sets hi=1, and the loop ends returning ~2 = -3. Applying ~ again gives 2,
			// the slot to insert at.
			return ~lo;
		}
		public static void InsertRange<T>(this IList<T> list, int index, IEnumerable<T> items) {
			List<T> l = list as List<T>;
			if(l != null) {
				l.InsertRange(index, items);
				return;
			}
			// Other lists get the items one at a time. index is incremented after each insert, so
			// the items keep their order.
			foreach(T item in items)
				list.Insert(index++, item);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void RemoveRange<T>(this IList<T> list, int index, int count) {
			List<T> l = list as List<T>;
			if(l != null) {
				l.RemoveRange(index, count);
				return;
			}
			// Removing at the same index count times works because each RemoveAt shifts the
			// following items down into that slot.
			for(int i = 0; i < count; i++)
				list.RemoveAt(index);
		}
	}
	/// <summary>
	/// Stores accessors in a two-level map, keyed by type and then by member name, so member lookup
	/// and expression compilation happen once per pair.
	/// </summary>
	public class PropertyAccessorCache {
		readonly Dictionary<Type, Dictionary<string, PropertyAccessor>> cache = new Dictionary<Type, Dictionary<string, PropertyAccessor>>();
		public PropertyAccessor GetAccessor(Type objectType, string propertyName) {
			Dictionary<string, PropertyAccessor> dictionary;
			if(!cache.TryGetValue(objectType, out dictionary)) {
				dictionary = new Dictionary<string, PropertyAccessor>();
				cache[objectType] = dictionary;
			}
			PropertyAccessor accessor;
			if(!dictionary.TryGetValue(propertyName, out accessor)) {
				// No type provider is passed, so DataRow accessors made here keep the string
				// PropertyType. A null result from Create is stored too, so an unknown name is
				// resolved only once and later calls return the cached null.
				accessor = PropertyAccessor.Create(objectType, propertyName, null);
				dictionary[propertyName] = accessor;
			}
			return accessor;
		}
	}
}
namespace DevExpress.Maui.Core.Internal {
	using DevExpress.Data;
	using System.Collections.Concurrent;
	using System.Linq.Expressions;
	using System.Reflection;
	public abstract class PropertyAccessor {
		readonly Type objectType;
		readonly string propertyName;
		/// <summary>
		/// Read once when the type is initialized. It decides, for every accessor, whether
		/// properties and fields are read through compiled expressions or through reflection.
		/// </summary>
		static bool isRunningiOS = ON.iOS;
		public abstract Type PropertyType { get; }
		public abstract object GetValue(object obj);
		public abstract T GetValueGeneric<T>(object obj);
		public abstract void SetValue(object obj, object value);
		protected PropertyAccessor(Type objectType, string propertyName) {
			this.objectType = objectType;
			this.propertyName = propertyName;
		}
		protected internal Type ObjectType { get { return objectType; } }
		public bool IsReadOnly { get; protected set; }
		/// <summary>
		/// A name without a dot that matches no property or field yields null. A dotted name yields
		/// a ComplexPropertyAccessor, even if some of its segments do not resolve. For DataRow
		/// types, the whole name, dots included, is used as a column name.
		/// </summary>
		public static PropertyAccessor Create(Type objectType, string propertyName, IPropertyTypeProvider typeProvider = null) {
			PropertyAccessor accessor = CreateSimple(objectType, propertyName, typeProvider);
			if(accessor == null)
				accessor = CreateComplex(objectType, propertyName, typeProvider);
			return accessor;
		}
		public static PropertyAccessor CreateSimple(Type objectType, string propertyName, IPropertyTypeProvider typeProvider) {
			// DataRow and DataRowView are read through their string indexer, using the name as the
			// column, instead of through member lookup.
			if( objectType!= null)
				if(objectType == typeof(System.Data.DataRow) || objectType == typeof(System.Data.DataRowView))
					return new DataRowPropertyAccessor(objectType, propertyName, typeProvider);
			// Properties win over fields of the same name. The field lookup runs only when no
			// runtime property matches.
			PropertyAccessor accessor = CreateFromProperty(objectType, propertyName, objectType.GetRuntimeProperty(propertyName), typeProvider);
			if(accessor != null) return accessor;
			return CreateFromField(objectType, propertyName, objectType.GetRuntimeField(propertyName));
		}
		static PropertyAccessor CreateFromProperty(Type objectType, string propertyName, PropertyInfo property, IPropertyTypeProvider typeProvider) {
			if(property == null) return null;
			PropertyAccessor accessor;
			if(isRunningiOS) accessor = new ReflectionPropertyAccessor(objectType, propertyName, property);
			else accessor = new LinqPropertyAccessor(objectType, propertyName, property, null);
			accessor.IsReadOnly = !property.CanWrite;
			// A property whose setter is not public is reported as read-only, even though the
			// setter exists.
			if(!accessor.IsReadOnly && !property.SetMethod.IsPublic) {
				accessor.IsReadOnly = true;
			}
			return accessor;
		}
		static PropertyAccessor CreateFromField(Type objectType, string propertyName, FieldInfo field) {
			if(field == null) return null;
			PropertyAccessor accessor;
			if(isRunningiOS) accessor = new FieldPropertyAccessor(objectType, propertyName, field);
			else accessor = new LinqPropertyAccessor(objectType, propertyName, null, field);
			// Only readonly (init-only) fields are marked read-only.
			accessor.IsReadOnly = field.IsInitOnly;
			return accessor;
		}
		static ComplexPropertyAccessor CreateComplex(Type objectType, string propertyName, IPropertyTypeProvider typeProvider) {
			// For example, "Address.City" splits into ["Address", "City"]. A single segment
			// returns null, because CreateSimple has already failed on that name.
			string[] properties = propertyName.Split(new char[] { '.' });
			if(properties.Length <= 1) return null;
			return new ComplexPropertyAccessor(objectType, properties, typeProvider);
		}
		public string PropertyName { get { return propertyName; } }
	}
	public class LinqPropertyAccessor : PropertyAccessor {
		readonly PropertyInfo property;
		readonly FieldInfo field;
		readonly Func<object, object> getter;
		readonly Dictionary<Type, object> genericGetters = new Dictionary<Type, object>();
		Type propertyType;
		/// <summary>
		/// Compiles, once per accessor, a delegate that works like d =&gt;
		/// (object)((ObjectType)d).Member, so GetValue needs no reflection per call. The compiled
		/// code is built from ObjectType and PropertyName. The PropertyInfo and FieldInfo are kept
		/// for SetValue and PropertyType.
		/// </summary>
		public LinqPropertyAccessor(Type objectType, string propertyName, PropertyInfo property, FieldInfo field) : base(objectType, propertyName) {
			this.property = property;
			this.field = field;
			ParameterExpression dataObject = Expression.Parameter(typeof(object), "d");
			ParameterExpression final = Expression.Variable(typeof(object), "final");
			Expression getPropertyExpression = GenerateGetPropertyExpression(final, dataObject, PropertyName);
			BlockExpression function = Expression.Block(new[] { final }, getPropertyExpression, final);
			getter = Expression.Lambda<Func<object, object>>(function, dataObject).Compile();
			if(property != null) propertyType = property.PropertyType;
			else if(field != null) propertyType = field.FieldType;
		}
		public override Type PropertyType { get { return propertyType; } }
		BinaryExpression GenerateGetPropertyExpression(ParameterExpression result, Expression instance, string propertyName) {
			UnaryExpression instanceCast = Expression.Convert(instance, ObjectType);
			UnaryExpression propertyValue = Expression.Convert(GetPropertyOrFieldExpression(instanceCast, propertyName), typeof(object));
			return Expression.Assign(result, propertyValue);
		}
		/// <summary>
		/// Unlike the object version, this assigns the member value without boxing. The member type
		/// must therefore be assignable to T, or building the expression fails.
		/// </summary>
		BinaryExpression GenerateGetPropertyExpressionGeneric<T>(ParameterExpression result, Expression instance, string propertyName) {
			UnaryExpression instanceCast = Expression.Convert(instance, ObjectType);
			Expression propertyValue = GetPropertyOrFieldExpression(instanceCast, propertyName);
			return Expression.Assign(result, propertyValue);
		}
		MemberExpression GetPropertyOrFieldExpression(Expression expression, string name) {
			// Looks first for a public instance property by name. Otherwise it lets
			// Expression.PropertyOrField resolve a property or field, which throws when neither
			// exists.
			var property = expression.Type.GetProperty(name, BindingFlags.Instance | BindingFlags.FlattenHierarchy | BindingFlags.Public);
			if(property == null)
				return Expression.PropertyOrField(expression, name);
			else
				return Expression.Property(expression, property);
		}
		public override object GetValue(object obj) {
			return getter(obj);
		}
		public override T GetValueGeneric<T>(object obj) {
			// Each distinct T compiles its own delegate once. Later calls reuse it from
			// genericGetters.
			return GetGenericGetter<T>()(obj);
		}
		Func<object, T> GetGenericGetter<T>() {
			Type type = typeof(T);
			object genericGetter;
			if(!genericGetters.TryGetValue(type, out genericGetter)) {
				genericGetter = CreateGenericGetter<T>();
				genericGetters[type] = genericGetter;
			}
			// The delegate is stored as object because the dictionary holds Func<object, T>
			// delegates of different T. The cast holds because the entry for typeof(T) was created
			// for that same T.
			return (Func<object, T>)genericGetter;
		}
		Func<object, T> CreateGenericGetter<T>() {
			ParameterExpression dataObject = Expression.Parameter(typeof(object), "d");
			ParameterExpression final = Expression.Variable(typeof(T), "final");
			Expression getPropertyExpression = GenerateGetPropertyExpressionGeneric<T>(final, dataObject, PropertyName);
			BlockExpression function = Expression.Block(new[] { final }, getPropertyExpression, final);
			return Expression.Lambda<Func<object, T>>(function, dataObject).Compile();
		}
		public override void SetValue(object obj, object value) {
			// Only reads are compiled. Writes go through reflection, with the same conversion
			// rules as the reflection accessors.
			if(property != null) ReflectionPropertyAccessor.SetPropertyValue(obj, value, property);
			else if(field != null) FieldPropertyAccessor.SetFieldValue(obj, value, field);
		}
	}
	public class ReflectionPropertyAccessor : PropertyAccessor {
		readonly PropertyInfo property;
		public ReflectionPropertyAccessor(Type objectType, string propertyName, PropertyInfo property) : base(objectType, propertyName) {
			this.property = property;
		}
		public override Type PropertyType { get { return property.PropertyType; } }
		public override object GetValue(object obj) {
			return property.GetValue(obj);
		}
		public override T GetValueGeneric<T>(object obj) {
			// This is a direct cast, so T must match the boxed runtime type or be object. For
			// example, reading an int property as long throws InvalidCastException.
			return (T)(property.GetValue(obj));
		}
		public override void SetValue(object obj, object value) {
			SetPropertyValue(obj, value, property);
		}
		internal static void SetPropertyValue(object obj, object value, PropertyInfo property) {
			// Null and assignable values are set as they are. Other values go through
			// Convert.ChangeType, so an int 5 written to a double property becomes 5.0. Values
			// that are not IConvertible make the conversion throw.
			if(value == null || property.PropertyType.GetTypeInfo().IsAssignableFrom(value.GetType().GetTypeInfo())) {
				property.SetValue(obj, value);
			}
			else {
				value = Convert.ChangeType(value, property.PropertyType);
				property.SetValue(obj, value);
			}
		}
	}
	public class FieldPropertyAccessor : PropertyAccessor {
		readonly FieldInfo property;
		/// <summary>
		/// PropertyName comes from the field's own name, not from the propertyName argument.
		/// </summary>
		public FieldPropertyAccessor(Type objectType, string propertyName, FieldInfo property) : base(objectType, property.Name) {
			this.property = property;
		}
		public override Type PropertyType { get { return property.FieldType; } }
		public override object GetValue(object obj) {
			return property.GetValue(obj);
		}
		public override T GetValueGeneric<T>(object obj) {
			return (T)GetValue(obj);
		}
		public override void SetValue(object obj, object value) {
			SetFieldValue(obj, value, property);
		}
		internal static void SetFieldValue(object obj, object value, FieldInfo field) {
			if(value == null || field.FieldType.GetTypeInfo().IsAssignableFrom(value.GetType().GetTypeInfo())) {
				field.SetValue(obj, value);
			}
			else {
				value = Convert.ChangeType(value, field.FieldType);
				field.SetValue(obj, value);
			}
		}
	}
	public class ComplexPropertyAccessor : PropertyAccessor {
		readonly string[] propertyNames;
		readonly PropertyAccessor[] accessors;
		Type propertyType;
		IPropertyTypeProvider propertyTypeProvider;
		/// <summary>
		/// The segments are joined again with dots, so PropertyName equals the original dotted
		/// name.
		/// </summary>
		public ComplexPropertyAccessor(Type objectType, string[] properties, IPropertyTypeProvider typeProvider) : base(objectType, string.Join(".", properties)) {
			this.propertyNames = properties;
			this.accessors = CreateAccessors();
			this.propertyTypeProvider = typeProvider;
			// PropertyType and IsReadOnly come from the last segment that resolved. If no segment
			// resolved, PropertyType stays null.
			if(accessors.Length > 0) {
				PropertyAccessor accessor = accessors[accessors.Length - 1];
				this.propertyType = accessor.PropertyType;
				this.IsReadOnly = accessor.IsReadOnly;
			}
		}
		public override Type PropertyType { get { return propertyType; } }
		/// <summary>
		/// Each segment is resolved on the type returned by the previous one, for example Customer,
		/// then the Address type, then City. Resolution stops at the first segment that cannot be
		/// found, so the chain can be shorter than the path.
		/// </summary>
		PropertyAccessor[] CreateAccessors() {
			var accessors = new List<PropertyAccessor>();
			Type objType = ObjectType;
			int length = propertyNames.Length;
			for(int index = 0; index < length; index++) {
				var accessor = CreateSimple(objType, propertyNames[index], this.propertyTypeProvider);
				if(accessor == null) break;
				objType = accessor.PropertyType;
				accessors.Add(accessor);
			}
			return accessors.ToArray();
		}
		public override object GetValue(object obj) {
			if(obj == null) return null;
			int length = accessors.Length;
			for(int index = 0; index < length; index++) {
				obj = accessors[index].GetValue(obj);
				// A null anywhere along the path yields null instead of throwing.
				if(obj == null) return null;
			}
			return obj;
		}
		public override T GetValueGeneric<T>(object obj) {
			return (T)GetValue(obj);
		}
		/// <summary>
		/// Walks to the owner of the last resolved segment and sets the value there. A null
		/// intermediate object makes the call do nothing.
		/// </summary>
		public override void SetValue(object obj, object value) {
			if(obj == null) return;
			int length = accessors.Length;
			for(int index = 0; index < length; index++) {
				if(index == length - 1)
					accessors[index].SetValue(obj, value);
				else {
					obj = accessors[index].GetValue(obj);
					if(obj == null) return;
				}
			}
		}
	}
	public class DataRowPropertyAccessor : PropertyAccessor {
		MethodInfo getter;
		MethodInfo setter;
		object[] getterParameter;
		object[] setterParameter;
		Type propertyType;
		/// <summary>
		/// The column is typed as string unless the provider returns a type for this name.
		/// </summary>
		public DataRowPropertyAccessor(Type objectType, string propertyName, IPropertyTypeProvider typeProvider) : base(objectType, propertyName) {
			propertyType = typeof(string);
			if(typeProvider != null) {
				Type type = typeProvider.GetPropertyType(propertyName);
				if(type != null) {
					propertyType = type;
				}
			}
			// Picks the indexer named Item that takes one string parameter, so reads and writes
			// become row[propertyName]. Without such an indexer, GetValue returns null and
			// SetValue does nothing.
			foreach(PropertyInfo propertyInfo in objectType.GetRuntimeProperties()) {
				if(propertyInfo.Name == "Item") {
					ParameterInfo[] pis = propertyInfo.GetIndexParameters();
					if(pis.Length == 1 && pis[0].ParameterType == typeof(string)) {
						getter = propertyInfo.GetMethod;
						getterParameter = new object[] { propertyName };
						setter = propertyInfo.SetMethod;
						setterParameter = new object[] { propertyName, null };
					}
				}
			}
		}
		public override Type PropertyType {
			get {
				return propertyType;
			}
		}
		public override object GetValue(object obj) {
			if(getter != null)
				return getter.Invoke(obj, getterParameter);
			return null;
		}
		public override T GetValueGeneric<T>(object obj) {
			return (T)GetValue(obj);
		}
		public override void SetValue(object obj, object value) {
			if(setter != null) {
				// The argument array is built once and reused. Slot 1 is overwritten with the new
				// value before each call.
				setterParameter[1] = value;
				setter.Invoke(obj, setterParameter);
			}
		}
	}
}
namespace DevExpress.Maui.Core.Internal {
	using System.ComponentModel;
	using DevExpress.Data.Utils;
	public class PropertyChangingWeakEventHandler<TOwner> : WeakEventHandler<TOwner, PropertyChangingEventArgs, PropertyChangingEventHandler> where TOwner : class {
		/// <summary>
		/// Shared by all instances. It detaches the handler's delegate from the source, which is
		/// passed as object and cast to INotifyPropertyChanging.
		/// </summary>
		static Action<WeakEventHandler<TOwner, PropertyChangingEventArgs, PropertyChangingEventHandler>, object> action = (h, o) => {
			((INotifyPropertyChanging)o).PropertyChanging -= h.Handler;
		};
		/// <summary>
		/// Builds the delegate that routes PropertyChanging to the handler's OnEvent. Both static
		/// members are handed to the WeakEventHandler base.
		/// </summary>
		static Func<WeakEventHandler<TOwner, PropertyChangingEventArgs, PropertyChangingEventHandler>, PropertyChangingEventHandler> create = h => new PropertyChangingEventHandler(h.OnEvent);
		public PropertyChangingWeakEventHandler(TOwner owner, Action<TOwner, object, PropertyChangingEventArgs> onEventAction) : base(owner, onEventAction, action, create) { }
	}
}
