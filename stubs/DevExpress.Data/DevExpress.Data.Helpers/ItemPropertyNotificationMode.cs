// Stand-in for DevExpress.Data.Helpers.ItemPropertyNotificationMode (DevExpress.Data).
namespace DevExpress.Data.Helpers {
	/// <summary>How a list adapter listens to the property changes of its items.</summary>
	public enum ItemPropertyNotificationMode {
		None,
		NoPropertyNotifications,
		PropertyChanged,
		InterfaceImplementation
	}
}
