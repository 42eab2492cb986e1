// A plain stand-in for Crystal Reports' ExportFormatType, written for this project because the
// real Crystal Reports can't be had here. It names only the format the program exports to; the
// stand-in's ReportDocument.ExportToDisk writes plain text whatever the format.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat = 5,
    }
}
