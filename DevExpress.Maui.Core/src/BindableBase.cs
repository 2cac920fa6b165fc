/*
 * Base for objects that report property changes through INotifyPropertyChanged, with two ways to
 * store values: a lazily created dictionary keyed by property name (the SetValue overloads without
 * ref), or a field the caller passes by ref. Every setter compares the old and new value with
 * EqualityComparer<T>.Default. Only when they differ does it store the value, raise
 * PropertyChanged with the property name, and then invoke the optional callback, which receives
 * nothing, the old value, or the old and new values. The CallerMemberName parameters let a
 * property accessor leave out its own name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DevExpress.Maui.Core {
	[DataContract]
	public abstract class BindableBase : INotifyPropertyChanged {
		/// <summary>
		/// One shared instance with an empty name; by INotifyPropertyChanged convention an empty
		/// name means all properties changed.
		/// </summary>
		static readonly PropertyChangedEventArgs EmptyPropertyChangedEventArgs = new PropertyChangedEventArgs(string.Empty);
		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(PropertyChangedEventArgs e) {
			// The null-conditional invoke does nothing when no handler is attached.
			PropertyChanged?.Invoke(this, e);
		}
		protected void RaisePropertyChanged() {
			RaisePropertyChanged(EmptyPropertyChangedEventArgs);
		}
		protected void RaisePropertyChanged(string propertyName) {
			RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// A null or empty array raises one all-properties notification rather than none; otherwise
		/// one event is raised per name, in array order, duplicates included.
		/// </summary>
		protected void RaisePropertiesChanged(params string[] propertyNames) {
			if(propertyNames == null || propertyNames.Length == 0) {
				RaisePropertyChanged(EmptyPropertyChangedEventArgs);
				return;
			}
			foreach(var propertyName in propertyNames)
				RaisePropertyChanged(propertyName);
		}
		/// <summary>
		/// Reads the bag entry under the calling member's name; a property never set yields
		/// default(T), e.g. 0 for int or null for a reference type.
		/// </summary>
		protected T GetValue<T>([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return Get<T>(propertyName);
		}
		protected bool SetValue<T>(T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			// The cast to Action selects the parameterless-callback Set overload, since a bare
			// null would be ambiguous among the three.
			return Set(propertyName, value, (Action)null);
		}
		protected bool SetValue<T>(T value, Action changedCallback, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return Set(propertyName, value, changedCallback);
		}
		protected bool SetValue<T>(T value, Action<T> changedCallback, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return Set(propertyName, value, changedCallback);
		}
		protected bool SetValue<T>(T value, Action<T, T> changedCallback, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return Set(propertyName, value, changedCallback);
		}
		protected bool SetValue<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return SetByRef(ref storage, value, propertyName, (Action)null);
		}
		protected bool SetValue<T>(ref T storage, T value, Action changedCallback, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return SetByRef(ref storage, value, propertyName, changedCallback);
		}
		protected bool SetValue<T>(ref T storage, T value, Action<T> changedCallback, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return SetByRef(ref storage, value, propertyName, changedCallback);
		}
		protected bool SetValue<T>(ref T storage, T value, Action<T, T> changedCallback, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = null) {
			return SetByRef(ref storage, value, propertyName, changedCallback);
		}
		Dictionary<string, object> _propertyBag;
		/// <summary>
		/// Created on first access, so an instance that only uses ref-backed fields never allocates
		/// the dictionary.
		/// </summary>
		Dictionary<string, object> PropertyBag {
			get { return _propertyBag ?? (_propertyBag = new Dictionary<string, object>()); }
		}
		T Get<T>(string p) {
			DevExpress.Utils.Guard.ArgumentIsNotNullOrEmpty(p, "propertyName");
			object value;
			if(PropertyBag.TryGetValue(p, out value))
				return (T)value;
			return default(T);
		}
		bool Set<T>(string p, T value, Action changedCallback) {
			T oldValue;
			var changed = SetCore(p, value, out oldValue);
			if(changed && changedCallback != null)
				changedCallback();
			return changed;
		}
		bool Set<T>(string p, T value, Action<T> changedCallback) {
			T oldValue;
			bool changed = SetCore(p, value, out oldValue);
			if(changed && changedCallback != null)
				changedCallback(oldValue);
			return changed;
		}
		bool Set<T>(string p, T value, Action<T, T> changedCallback) {
			T oldValue;
			bool changed = SetCore(p, value, out oldValue);
			if(changed && changedCallback != null)
				changedCallback(oldValue, value);
			return changed;
		}
		/// <summary>
		/// The lock covers read, compare and write together, and the event is raised after the lock
		/// is released, so handlers run without holding it. An absent key compares against
		/// default(T), so setting 0 on a never-set int property returns false and raises nothing.
		/// </summary>
		bool SetCore<T>(string p, T value, out T oldValue) {
			DevExpress.Utils.Guard.ArgumentIsNotNullOrEmpty(p, "propertyName");
			oldValue = default(T);
			lock(PropertyBag) {
				object oldValueObject;
				if(PropertyBag.TryGetValue(p, out oldValueObject))
					oldValue = (T)oldValueObject;
				if(CompareValues(oldValue, value))
					return false;
				PropertyBag[p] = value;
			}
			RaisePropertyChanged(p);
			return true;
		}
		bool SetByRef<T>(ref T storage, T value, string p, Action changedCallback) {
			if(SetByRefCore(ref storage, value, p)) {
				if(changedCallback != null)
					changedCallback();
				return true;
			}
			return false;
		}
		bool SetByRef<T>(ref T storage, T value, string p, Action<T> changedCallback) {
			// The old value is captured before SetByRefCore overwrites storage, so the callback
			// sees the previous contents.
			T oldValue = storage;
			if(SetByRefCore(ref storage, value, p)) {
				if(changedCallback != null)
					changedCallback(oldValue);
				return true;
			}
			return false;
		}
		bool SetByRef<T>(ref T storage, T value, string p, Action<T, T> changedCallback) {
			T oldValue = storage;
			if(SetByRefCore(ref storage, value, p)) {
				if(changedCallback != null)
					changedCallback(oldValue, value);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Unlike SetCore, this path takes no lock around the compare and write.
		/// </summary>
		bool SetByRefCore<T>(ref T storage, T value, string p) {
			DevExpress.Utils.Guard.ArgumentIsNotNullOrEmpty(p, "propertyName");
			if(CompareValues(storage, value))
				return false;
			storage = value;
			RaisePropertyChanged(p);
			return true;
		}
		/// <summary>
		/// The default comparer uses IEquatable&lt;T&gt; when it is implemented and Object.Equals
		/// otherwise; for a reference type without an Equals override, only the same instance
		/// counts as equal.
		/// </summary>
		static bool CompareValues<T>(T storage, T value) {
			return EqualityComparer<T>.Default.Equals(storage, value);
		}
	}
}
