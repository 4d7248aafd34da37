/*
 * Finds the contract dialog through MEF: the assemblies beside the program are searched for an
 * IDogovorDlg export, which can import the id, parent id, mode, owner form and message manager
 * handed to GetWindow; GetWindow returns null when no such plugin is there.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows.Forms;
using ArosCommon;

namespace CommonTypes
{
    public class DogovorDlgHelper
    {
        [Import(typeof(IDogovorDlg))]
        IDogovorDlg Dialog { get; set; }

        void AssembleFindComponents(Guid id, Guid idParent, int mode, Form owner, ITalbeTrosManager messages)
        {
            var container = new CompositionContainer(PluginCatalog.Create());
            container.ComposeExportedValue("id", id);
            container.ComposeExportedValue("idParent", idParent);
            container.ComposeExportedValue("mode", mode);
            container.ComposeExportedValue(owner);
            container.ComposeExportedValue(messages);
            container.ComposeParts(this);
        }

        public IDogovorDlg GetWindow(Guid id, Guid idParent, int mode, Form owner, ITalbeTrosManager messages)
        {
            try
            {
                AssembleFindComponents(id, idParent, mode, owner, messages);
            }
            catch (CompositionException)
            {
                return null;
            }
            return Dialog;
        }
    }
}
