/*
 * Wraps an IList as a binding-list adapter that tracks one pending new item. When the source
 * implements ITypedList, CreateFromList returns the typed variant, which forwards property
 * descriptors and list names to it. AddNewInternal marks an item as being edited, EndNew commits
 * it, and CancelNew removes it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Data.Helpers;

namespace DevExpress.Maui.Core.Internal {
	public class BindingListAdapter : BindingListAdapterBase, ICancelAddNew, IListWrapper {
		bool isNewItemRowEditing;
		/// <summary>
		/// This factory defaults to NoPropertyNotifications, while the internal constructor
		/// defaults to InterfaceImplementation, so the two ways of creating an adapter behave
		/// differently unless a mode is passed.
		/// </summary>
		public static BindingListAdapter CreateFromList(IList list, ItemPropertyNotificationMode itemPropertyNotificationMode = ItemPropertyNotificationMode.NoPropertyNotifications) {
			if(!(list is ITypedList))
				return new BindingListAdapter(list, itemPropertyNotificationMode);
			return new TypedListBindingListAdapter(list, itemPropertyNotificationMode);
		}
		internal BindingListAdapter(IList source, ItemPropertyNotificationMode itemPropertyNotificationMode = ItemPropertyNotificationMode.InterfaceImplementation) : base(source, itemPropertyNotificationMode) { }
		#region ICancelAddNew implementation
		/// <summary>
		/// Removes the item only while an add started by AddNewInternal is still open. A second
		/// cancel, or a cancel after EndNew, leaves the list unchanged.
		/// </summary>
		public void CancelNew(int itemIndex) {
			if(isNewItemRowEditing) {
				RemoveAt(itemIndex);
				isNewItemRowEditing = false;
			}
		}
		public void EndNew(int itemIndex) {
			isNewItemRowEditing = false;
		}
		#endregion
		protected override void AddNewInternal() {
			isNewItemRowEditing = true;
		}
		#region IListWrapper implementation
		Type IListWrapper.WrappedListType {
			get { return source.GetType(); }
		}
		#endregion
	}

	public class TypedListBindingListAdapter : BindingListAdapter, ITypedList {
		ITypedList TypedList {
			get { return (ITypedList)source; }
		}
		public TypedListBindingListAdapter(IList source, ItemPropertyNotificationMode itemPropertyNotificationMode = ItemPropertyNotificationMode.NoPropertyNotifications)
			: base(source, itemPropertyNotificationMode) {
			if(!(source is ITypedList))
				throw new ArgumentException("source is not ITypedList.");
		}
		#region ITypedList implementation
		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) {
			return TypedList.GetItemProperties(listAccessors);
		}
		string ITypedList.GetListName(PropertyDescriptor[] listAccessors) {
			return TypedList.GetListName(listAccessors);
		}
		#endregion
	}
}
