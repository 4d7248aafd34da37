/*
 * Adds an ExtractDragString extension to the Windows Forms IDataObject; it returns null.
 */
using System.Windows.Forms;
using ZalviRix.Logic_model_Aros;

namespace ZalviRix
{
    public static class DragAsistent
    {
        public static string ExtractDragString(this IDataObject dataObject) {return default(string) ; }
    }
}
