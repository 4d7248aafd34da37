// Stands in for the missing ArosSVOD_Dialog library: the dialog of a composite estimate's calculated line,
// which hands back the marked cells it was given.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace ArosSVOD_Dialog
{
    public class Composite_CalcStringDialog : Form, IEditCompositeCalcStringDialog
    {
        public Composite_CalcStringDialog(IzCaltabexEstimateMirror esimateMirror, Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore,
            ModalMode mode, string nameForm, bool isCalcString, List<Composite_Marked_Cell> listMarkedCells, bool isReadonly)
        {
            Text = nameForm;
            get_list_marked_cells = listMarkedCells;
            Enabled = !isReadonly;
        }

        public List<Composite_Marked_Cell> get_list_marked_cells { get; private set; }
    }
}
