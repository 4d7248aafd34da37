/*
 * Finds the reports-list dialog through MEF: the assemblies beside the program are searched for an
 * IListReports export, which can import the owner form and the list of ids handed to GetWindow;
 * GetWindow returns null when no such plugin is there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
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
            var container = new CompositionContainer(PluginCatalog.Create());
            container.ComposeExportedValue(owner);
            container.ComposeExportedValue(l);
            container.ComposeParts(this);
        }
        public IListReports GetWindow(Form owner, List<Guid> l)
        {
            try
            {
                AssembleFindComponents(owner, l);
            }
            catch (CompositionException)
            {
                return null;
            }
            return Report;
        }
    }

   
}
