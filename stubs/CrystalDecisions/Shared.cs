// Stand-in for Crystal Reports (CrystalDecisions.Shared): only the members the project calls.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat = 0,
        CrystalReport = 1,
        RichText = 2,
        WordForWindows = 3,
        Excel = 4,
        PortableDocFormat = 5
    }
}
