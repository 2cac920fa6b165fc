/*
 * Turns an arbitrary data source object into an IList that data controllers can bind to.
 * DataBindingHelper passes the source to an extraction algorithm, by default
 * ComplexListExtractionAlgorithm. That algorithm unwraps IListSource, adapts collections of
 * dictionaries, wraps observable lists and plain enumerables in BindingListAdapter, and copies
 * non-list enumerables into EnumerableObservableWrapper. The wrapper refills itself whenever an
 * observable source reports a change through a weak event listener. ListDataControllerHelper
 * separately works out a list's row type.
 */
namespace DevExpress.Maui.Core.Internal {
	using DevExpress.Data.Helpers;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Linq.Expressions;
	using System.Reflection;
	using Microsoft.Maui.Dispatching;
	using Microsoft.Maui.Controls;

	internal class ListDataControllerHelper {
		/// <summary>
		/// The row type comes from the list's indexer first. If there is no indexer, or it returns
		/// object, the single generic argument of IList&lt;&gt; or IEnumerable&lt;&gt; is used
		/// instead. The out flag is true whenever this fallback runs, even if it also finds
		/// nothing. For example, List&lt;Person&gt; gives Person through its indexer, with the flag
		/// false.
		/// </summary>
		public static Type GetRowType(Type listType, out bool isGenericIListRowType) {
			isGenericIListRowType = false;
			var rowType = GetIndexerPropertyType(listType);
			if(rowType == null) {
				rowType = GetGenericIListType(listType);
				isGenericIListRowType = true;
			}
			return rowType;
		}

		static Type GetIndexerPropertyType(Type listType) {
			PropertyInfo indexerProperty = TypeHelper.GetIndexerProperty(listType);
			// An object-typed indexer, as on a non-generic IList, says nothing about the row type,
			// so it counts as absent.
			if(indexerProperty?.PropertyType == typeof(object))
				return null;
			return indexerProperty?.PropertyType;
		}

		static Type GetGenericIListType(Type listType) {
			var genericIListRowType = GetGenericIListTypeArgument(listType);
			if(genericIListRowType == typeof(object))
				genericIListRowType = null;
			return genericIListRowType;
		}

		static Type GetGenericIListTypeArgument(Type elementType) {
			// IList<> is tried before IEnumerable<>, so the IList<> argument wins when a type has
			// both.
			return TypeHelper.GetSingleGenericArgumentType(elementType, typeof(IList<>)) ??
				   TypeHelper.GetSingleGenericArgumentType(elementType, typeof(IEnumerable<>));
		}
	}
	///<summary>
	///Provides helper methods used for data binding.
	///</summary>
	public static class DataBindingHelper {
		public static IList ExtractDataSource(object dataSource, bool allowLiveDataShaping = true) {
			return ExtractDataSource(dataSource, new ComplexListExtractionAlgorithm(allowLiveDataShaping));
		}
		public static IList ExtractDataSource(object dataSource, IListExtractionAlgorithm algorithm) {
			return ExtractDataSourceCore(dataSource, algorithm);
		}
		static IList ExtractDataSourceCore(object dataSource, IListExtractionAlgorithm algorithm) {
			if(algorithm == null)
				return null;
			var result = algorithm.Extract(dataSource);
			// Records the source as passed in on the adapter, so callers can still reach the
			// original object behind the wrapper.
			if(result is BindingListAdapter)
				((BindingListAdapter)result).OriginalDataSource = dataSource;
			return result;
		}
	}
	/// <summary>
	/// A List&lt;T&gt; copy of an enumerable. Because it listens through a weak event, the source
	/// does not keep it alive.
	/// </summary>
	class EnumerableObservableWrapper<T> : List<T>, INotifyCollectionChanged, IWeakEventListener {
		readonly System.Collections.IEnumerable enumerable;
		public event NotifyCollectionChangedEventHandler CollectionChanged;
		public EnumerableObservableWrapper(System.Collections.IEnumerable enumerable) {
			this.enumerable = enumerable;
			if (enumerable is INotifyCollectionChanged)
			{
				CollectionChangedEventManager.AddListener((INotifyCollectionChanged)enumerable, this);
			}
			// This is the initial fill; later refills happen only when the source raises a
			// collection change.
			Repopulate();
		}
		void Repopulate() {
			Clear();
			// Each item is cast to T, so an item of another type throws InvalidCastException.
			foreach (T item in enumerable)
				Add(item);
		}
		void OnInnerCollectionChanged(NotifyCollectionChangedEventArgs e) {
			// The wrapper refills before raising the event, so handlers see the new contents. The
			// source's event args are forwarded unchanged, so their indices refer to positions in
			// the source.
			Repopulate();
			if (CollectionChanged != null)
				CollectionChanged(this, e);
		}
		bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
		{
			// Returning false for any other manager tells the weak event system the event was not
			// handled.
			if (managerType == typeof(CollectionChangedEventManager))
			{
				OnInnerCollectionChanged((NotifyCollectionChangedEventArgs)e);
				return true;
			}
			return false;
		}
	}
	///<summary>
	///A base class for algorithms that extract a list from a certain collection.
	///</summary>
	public abstract class ListExtractionAlgorithmBase : IListExtractionAlgorithm {
		///<summary>
		///When overridden in a derived class, extracts and returns a new list from a specified collection.
		///</summary>
		///<param name="dataSource">A data source of any type that implements the necessary collection interfaces.</param>
		///<returns>The extracted list instance.</returns>
		public abstract IList Extract(object dataSource);
		protected static IList CreateEnumerableWrapper(System.Collections.IEnumerable enumerable) {
			// When the enumerable's type implements IEnumerable<T> for a single T, the wrapper is
			// built as EnumerableObservableWrapper<T> through reflection. Otherwise it falls back
			// to object items.
			Type itemType = TypeHelper.GetSingleGenericArgumentType(enumerable.GetType(), typeof(IEnumerable<>));
			if(itemType != null)
				return (IList)Activator.CreateInstance(typeof(EnumerableObservableWrapper<>).MakeGenericType(itemType), new object[] { enumerable });
			return new EnumerableObservableWrapper<object>(enumerable);
		}
		protected static bool IsCollectionOfDictionaries(System.Collections.IEnumerable enumerable) {
			Type elementType = TypeHelper.GetSingleGenericArgumentType(enumerable.GetType(), typeof(IEnumerable<>));
			// IsAssignableFrom(null) returns false, so an enumerable with no single generic
			// element type is never treated as a collection of dictionaries.
			return typeof(IDictionary).IsAssignableFrom(elementType);
		}
	}
	///<summary>
	///Represents a complex list extraction algorithm. Represents the default algorithm for determining how a list is extracted from a data source.
	///</summary>
	public class ComplexListExtractionAlgorithm : ListExtractionAlgorithmBase {
		readonly bool allowLiveDataShaping;
		/// <summary>
		/// PropertyChanged mode lets adapters follow changes to item properties; it is used only
		/// when live data shaping is on.
		/// </summary>
		ItemPropertyNotificationMode ItemPropertyNotificationMode { get { return allowLiveDataShaping ? ItemPropertyNotificationMode.PropertyChanged : ItemPropertyNotificationMode.None; } }
		public ComplexListExtractionAlgorithm(bool allowLiveDataShaping = true) {
			this.allowLiveDataShaping = allowLiveDataShaping;
		}
		/// <summary>
		/// The checks run in order: null, then IListSource, then a collection of dictionaries, then
		/// an observable list, then a plain enumerable. The first match decides the result.
		/// </summary>
		public override IList Extract(object dataSource) {
			if (dataSource == null)
				return null;
			IListSource listSource = dataSource as IListSource;
			if (listSource != null)
				return GetListFromListSource(listSource);
			IList list = dataSource as IList;
			var enumerable = dataSource as System.Collections.IEnumerable;
			if (enumerable != null && IsCollectionOfDictionaries(enumerable)) {
				return GetListFromDictionary(list, enumerable);
			}
			var notifyCollectionChanged = list as INotifyCollectionChanged;
			var bindingList = list as IBindingList;
			// An observable list that is not already an IBindingList gets adapted, so its change
			// notifications are exposed through IBindingList.
			if(list != null && notifyCollectionChanged != null && bindingList == null)
				list = CreateBindingList(list);
			if(list == null) {
				System.Collections.IEnumerable enumerableSource = dataSource as System.Collections.IEnumerable;
				if(enumerableSource != null)
					list = GetListFromIEnumerable(enumerableSource);
			}
			return ValidateList(list);
		}
		IList ValidateList(IList list) {
			// Only the first item is checked for INotifyPropertyChanged. An empty list, or a list
			// that already is an IBindingList, is returned unchanged.
			if(allowLiveDataShaping && list != null && !(list is IBindingList) && list.Count > 0 && (list[0] is INotifyPropertyChanged))
				return CreateBindingList(list);
			return list;
		}
		BindingListAdapter CreateBindingList(IList list) {
			return BindingListAdapter.CreateFromList(list, ItemPropertyNotificationMode);
		}
		protected virtual IList GetListFromListSource(IListSource listSource) {
			return listSource.GetList();
		}
		protected virtual IList GetListFromDictionary(IList list, System.Collections.IEnumerable enumerableDataSource) {
			// An existing IList is used directly; only a non-list enumerable is first copied into
			// a wrapper.
			return new DictionaryListAdapter(list ?? CreateEnumerableWrapper(enumerableDataSource), ItemPropertyNotificationMode, null);
		}
		protected virtual IList GetListFromIEnumerable(System.Collections.IEnumerable enumerable) {
			return WrapIEnumerable(enumerable);
		}
		BindingListAdapter WrapIEnumerable(System.Collections.IEnumerable enumerable) {
			return CreateBindingList(CreateEnumerableWrapper(enumerable));
		}
	}
}
