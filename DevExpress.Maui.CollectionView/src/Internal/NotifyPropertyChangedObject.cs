/*
 * Base for the view info objects, raising PropertyChanging and PropertyChanged with event args
 * that also carry the new or old value. Subclasses route property setters through SetProperty,
 * which notifies only on a real change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DevExpress.Maui.CollectionView.Internal {
	public abstract class NotifyPropertyChangedObject : INotifyPropertyChanged, INotifyPropertyChanging {
		public event PropertyChangedEventHandler PropertyChanged;
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		protected NotifyPropertyChangedObject() {
		}

		/// <summary>
		/// Order: equality check, onChanging, the changing event, the store, onChanged, then the
		/// changed event. An equal value returns false and runs none of them.
		/// </summary>
		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propName = null, Action<T, T> onChanging = null, Action<T, T> onChanged = null) {
			if(EqualityComparer<T>.Default.Equals(storage, value))
				return false;
			T oldValue = storage;
			if(onChanging != null)
				onChanging(oldValue, value);
			RaisePropertyChanging(propName, value);
			storage = value;
			if(onChanged != null)
				onChanged(oldValue, value);
			RaisePropertyChanged(propName, oldValue);
			return true;
		}

		protected void RaisePropertyChanged(string propertyName, object oldValue) {
			// The handler is read once into a local, so a subscriber leaving between the null
			// check and the call cannot cause a null invocation.
			var eh = PropertyChanged;
			if(eh != null)
				eh(this, new PropertyChangedEventArgsEx(propertyName, oldValue));
		}
		protected void RaisePropertyChanging(string propertyName, object newValue) {
			var eh = PropertyChanging;
			if(eh != null)
				eh(this, new PropertyChangingEventArgsEx(propertyName, newValue));
		}
		/// <summary>
		/// Carries the previous value, so listeners can see what the property held before the
		/// change.
		/// </summary>
		internal class PropertyChangedEventArgsEx : PropertyChangedEventArgs {
			public PropertyChangedEventArgsEx(string propName, object oldValue) : base(propName) {
				this.OldValue = oldValue;
			}
			public object OldValue { get; private set; }
		}
		internal class PropertyChangingEventArgsEx : System.ComponentModel.PropertyChangingEventArgs {
			public PropertyChangingEventArgsEx(string propName, object newValue) : base(propName) {
				this.NewValue = newValue;
			}
			public object NewValue { get; private set; }
		}
	}
}
