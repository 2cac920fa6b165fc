using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// The summaries of one group row, in the order the control lists its group summaries.
    /// </summary>
    public class DataSummaryCollection : List<DataSummary> {
    }
}
