// Stands in for the missing ArosCommon library (also spelt CaltabexCommon): the link between a
// hosted Windows Forms control's context menu and its dock view model; the callers only hold it.
namespace ArosCommon
{
    public class WinFormsContextMenuConnector
    {
    }
}
