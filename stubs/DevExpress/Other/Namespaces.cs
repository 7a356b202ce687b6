// Stand-in for DevExpress namespaces that the program's files name in `using` lines but take no type
// from (DevExpress.XtraTabbedMdi, .XtraTab.ViewInfo, .XtraBars.Ribbon, .XtraBars.Localization, .XtraReports.Native, .Extensions, .Design,
// .XtraPrinting.Drawing, .XtraPrinting.BarCode), written for this program. A namespace exists only
// through a type in it, so each holds one empty marker class that nothing uses.
namespace DevExpress.XtraTabbedMdi { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTab.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Design { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.BarCode { internal static class NamespaceMarker { } }
