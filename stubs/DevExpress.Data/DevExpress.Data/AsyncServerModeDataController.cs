// Stand-in for DevExpress.Data.AsyncServerModeDataController (DevExpress.Data package).
namespace DevExpress.Data {
	/// <summary>The data controller of asynchronous server mode; only its marker of a value still to come is used.</summary>
	public class AsyncServerModeDataController : DataController {
		/// <summary>Stands for a value that is not loaded yet.</summary>
		public static readonly object NoValue = new object();
	}
}
