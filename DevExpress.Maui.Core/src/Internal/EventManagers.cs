/*
 * Two concrete weak event managers, one for CollectionChanged and one for PropertyChanged. Each
 * static AddListener and RemoveListener passes through a per-type singleton, created on first use,
 * to the base class registration. The base calls StartListening when a source gets its first
 * listener and StopListening when its last listener is removed. Each subscribed handler hands the
 * raised event to DeliverEvent, which passes it on to the registered listeners.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Maui.Core.Internal {
	public class CollectionChangedEventManager : WeakEventManager {
		CollectionChangedEventManager() { }
		public static void AddListener(INotifyCollectionChanged source, IWeakEventListener listener) {
			CurrentManager.ProtectedAddListener(source, listener);
		}
		public static void RemoveListener(INotifyCollectionChanged source, IWeakEventListener listener) {
			CurrentManager.ProtectedRemoveListener(source, listener);
		}
		/// <summary>
		/// Created on first use and stored in the base class registry under this type, so all
		/// callers share one instance and one handler table.
		/// </summary>
		static CollectionChangedEventManager CurrentManager {
			get {
				Type type = typeof(CollectionChangedEventManager);
				var manager = (CollectionChangedEventManager)GetCurrentManager(type);
				if (manager == null) {
					manager = new CollectionChangedEventManager();
					SetCurrentManager(type, manager);
				}
				return manager;
			}
		}
		/// <summary>
		/// Subscribes a new delegate; StopListening can unsubscribe with another new delegate
		/// because delegates to the same method on the same instance compare equal.
		/// </summary>
		protected override void StartListening(object source) {
			((INotifyCollectionChanged)source).CollectionChanged += new NotifyCollectionChangedEventHandler(OnCollectionChanged);
		}
		protected override void StopListening(object source) {
			((INotifyCollectionChanged)source).CollectionChanged -= new NotifyCollectionChangedEventHandler(OnCollectionChanged);
		}
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args) {
			DeliverEvent(sender, args);
		}
	}
	public class PropertyChangedEventManager : WeakEventManager {
		PropertyChangedEventManager() { }
		/// <summary>
		/// Only a null or empty name is accepted, which means every property change is delivered;
		/// any specific name throws NotImplementedException before the registration is touched.
		/// </summary>
		static void CheckPropertyName(string propertyName) {
			if (!string.IsNullOrEmpty(propertyName))
				throw new System.NotImplementedException();
		}
		public static void AddListener(INotifyPropertyChanged source, IWeakEventListener listener, string propertyName) {
			CheckPropertyName(propertyName);
			CurrentManager.ProtectedAddListener(source, listener);
		}
		public static void RemoveListener(INotifyPropertyChanged source, IWeakEventListener listener, string propertyName) {
			CheckPropertyName(propertyName);
			CurrentManager.ProtectedRemoveListener(source, listener);
		}
		static PropertyChangedEventManager CurrentManager {
			get {
				Type managerType = typeof(PropertyChangedEventManager);
				var manager = (PropertyChangedEventManager)GetCurrentManager(managerType);
				if (manager == null) {
					manager = new PropertyChangedEventManager();
					SetCurrentManager(managerType, manager);
				}
				return manager;
			}
		}
		protected override void StartListening(object source) {
			((INotifyPropertyChanged)source).PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
		}
		protected override void StopListening(object source) {
			((INotifyPropertyChanged)source).PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
		}
		void OnPropertyChanged(object sender, PropertyChangedEventArgs args) {
			DeliverEvent(sender, args);
		}
	}
}
