// Stand-in for the DevExpress.Utils.Drawing, .Menu and .Paint namespaces (DevExpress WinForms):
// the code imports them and uses nothing from them, so each holds one empty type.
namespace DevExpress.Utils.Drawing { public static class ImportedNamespace { } }
namespace DevExpress.Utils.Menu { public static class ImportedNamespace { } }
namespace DevExpress.Utils.Paint { public static class ImportedNamespace { } }
