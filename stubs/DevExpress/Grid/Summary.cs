// Stand-in for DevExpress.XtraGrid summary items and format conditions, written for this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    /// <summary>A summary computed over the rows a view shows.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        /// <summary>The value computed from the shown rows at the last refresh.</summary>
        public object SummaryValue { get; private set; }

        /// <summary>Computes the summary from the field values of the shown rows.</summary>
        internal void Calculate(IList<object> values)
        {
            switch (SummaryType)
            {
                case SummaryItemType.Count:
                    SummaryValue = values.Count;
                    return;
                case SummaryItemType.Sum:
                case SummaryItemType.Average:
                    decimal sum = 0;
                    int n = 0;
                    foreach (object v in values)
                    {
                        if (v == null || v is DBNull) continue;
                        sum += Convert.ToDecimal(v, CultureInfo.CurrentCulture);
                        n++;
                    }
                    SummaryValue = SummaryType == SummaryItemType.Sum ? sum : (n == 0 ? (object)null : sum / n);
                    return;
                case SummaryItemType.Min:
                case SummaryItemType.Max:
                    object best = null;
                    foreach (object v in values)
                    {
                        if (v == null || v is DBNull) continue;
                        int c = best == null ? 0 : Comparer.Default.Compare(v, best);
                        if (best == null || (SummaryType == SummaryItemType.Min ? c < 0 : c > 0)) best = v;
                    }
                    SummaryValue = best;
                    return;
                default:
                    SummaryValue = null;
                    return;
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        private readonly GridColumn column;

        internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }

        public GridColumnSummaryItem this[int index] => (GridColumnSummaryItem)List[index];

        public int Add(GridSummaryItem item) => List.Add(item);

        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items) List.Add(item);
        }

        protected override void OnInsertComplete(int index, object value) => column.View?.RefreshData();
    }

    /// <summary>A conditional style of a view; kept as given.</summary>
    public class StyleFormatCondition
    {
    }

    public class StyleFormatConditionCollection : CollectionBase
    {
        public StyleFormatCondition this[int index] => (StyleFormatCondition)List[index];

        public void AddRange(StyleFormatCondition[] conditions)
        {
            foreach (StyleFormatCondition condition in conditions) List.Add(condition);
        }
    }
}
