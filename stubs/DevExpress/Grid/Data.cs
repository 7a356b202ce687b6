// Stand-in for DevExpress.Data and DevExpress.Data.Filtering (DevExpress Data library), written for this program.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    /// <summary>Raised when the selected rows of a view change.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

// The files import these namespaces without using a type of them; the anchors keep the namespaces declared.
namespace DevExpress.Data.Filtering { internal static class NamespaceAnchor { } }
namespace DevExpress.Data.Helpers { internal static class NamespaceAnchor { } }
