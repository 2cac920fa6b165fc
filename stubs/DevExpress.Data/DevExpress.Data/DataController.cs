// Stand-in for DevExpress.Data.DataController (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The base of data controllers; holds the handle values they share.</summary>
	public abstract class DataController {
		/// <summary>The handle of no row.</summary>
		public const int InvalidRow = int.MinValue;
	}
}
