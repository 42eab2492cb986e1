// A plain stand-in for Crystal Reports' ToolPanelViewType, written for this project because the
// real Crystal Reports viewer can't be had here. Only the value the designers set.
namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0,
    }
}
