// Stand-in for DevExpress.XtraLayout (DevExpress WinForms): imported by the code, nothing used from it.
namespace DevExpress.XtraLayout
{
    public static class ImportedNamespace { }
}
