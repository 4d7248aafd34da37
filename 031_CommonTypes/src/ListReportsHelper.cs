/*
 * Declares an MEF import slot for an IListReports component, but GetWindow always returns null and
 * never reads the imported Report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Dogovors.Dialog;

namespace CommonTypes
{
    public class ListReportsHelper
    {
        [Import(typeof(IListReports))]
        public IListReports Report { get; set; }
        void AssembleFindComponents(Form owner, List<Guid> l)
        {

        }
        public IListReports GetWindow(Form owner, List<Guid> l)
        {
            return null;
        }
    }

   
}
