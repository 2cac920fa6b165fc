using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime;



#nullable disable

namespace DevExpress.Maui.Editors.Internal {
	/// <summary>
	/// A collection of key – value pairs that provides a central repository for application-level resources. 
	/// </summary>
	public partial class FilteringUIResourceDictionary : ResourceDictionary {
	}
}
