// Stand-in for DevExpress.Data.CustomSummaryProcess (DevExpress.Data package).
namespace DevExpress.Data {
	/// <summary>The step of a custom summary pass: Start once, Calculate per row, Finalize once.</summary>
	public enum CustomSummaryProcess {
		Start,
		Calculate,
		Finalize,
	}
}
