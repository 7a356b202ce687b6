// Stand-in for DevExpress.XtraGrid layout, card and banded views, written for this program.
// They show the same rows as a GridView does.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : GridView { }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : GridView { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView { }
}

// The files import these namespaces without using a type of them; the anchors keep the namespaces declared.
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Printing { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.Internal { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.Customization { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Selection { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Menu { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Helpers { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Registrator { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceAnchor { } }
