// Stand-in for DevExpress.Data.CustomSummaryEventHandler (DevExpress.Data).
namespace DevExpress.Data {
	public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
