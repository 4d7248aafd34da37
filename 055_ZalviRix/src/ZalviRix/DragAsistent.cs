/*
 * Adds an ExtractDragString extension to the Windows Forms IDataObject; it returns null.
 */
using System.Windows.Forms;

namespace ZalviRix
{
    public static class DragAsistent
    {
        public static string ExtractDragString(this IDataObject dataObject) {return default(string) ; }
    }
}
