// Stand-in for DevExpress.Data.Helpers.SecurityHelper (DevExpress.Data package).
namespace DevExpress.Data.Helpers {
	public static class SecurityHelper {
		/// <summary>
		/// When set, data access uses plain reflection instead of emitted code.
		/// </summary>
		public static bool DisableReflectionEmit { get; set; }
	}
}
