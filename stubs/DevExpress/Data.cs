// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Data: summary kinds, sort orders and the custom summary event of the grid views.
using System;

namespace DevExpress.Data
{
    /// <summary>How a summary is worked out over the rows.</summary>
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }

    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>Step of a custom summary: once at Start, once per row (Calculate), once at Finalize.</summary>
    public enum CustomSummaryProcess
    {
        Start,
        Calculate,
        Finalize
    }

    /// <summary>One step of a custom summary; the handler keeps its total in TotalValue.</summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryProcess summaryProcess, object item, int rowHandle, object fieldValue, object totalValue)
        {
            SummaryProcess = summaryProcess;
            Item = item;
            RowHandle = rowHandle;
            FieldValue = fieldValue;
            TotalValue = totalValue;
        }

        public CustomSummaryProcess SummaryProcess { get; }
        /// <summary>The summary item being worked out.</summary>
        public object Item { get; }
        public int RowHandle { get; }
        public object FieldValue { get; }
        public object TotalValue { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
