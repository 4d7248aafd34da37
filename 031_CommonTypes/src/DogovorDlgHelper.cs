/*
 * Declares a private MEF import slot for an IDogovorDlg; GetWindow accepts an id, parent id, mode,
 * owner form and message manager yet always returns null.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using CaltabexCommon;

namespace CommonTypes
{
    public class DogovorDlgHelper
    {
        [Import(typeof(IDogovorDlg))]
        IDogovorDlg Dialog { get; set; }

        void AssembleFindComponents(Guid id, Guid idParent, int mode, Form owner)
        {
        }

        public IDogovorDlg GetWindow(Guid id, Guid idParent, int mode, Form owner, ITalbeTrosManager messages) => null;
    }
}
