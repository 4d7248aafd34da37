/*
 * Contract for the modal calculation-string dialog. After showing it, the caller can read the
 * marked-cell list back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalviRix;

namespace CommonDialogsInterfaces.Composite
{
    public interface IEditCompositeCalcStringDialog : System.IDisposable
    {
        DialogResult ShowDialog ();

        List<Composite_Marked_Cell> get_list_marked_cells { get; }
    }
}
