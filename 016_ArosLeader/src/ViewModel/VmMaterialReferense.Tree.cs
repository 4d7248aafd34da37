/*
 * The rest of VmMaterialReferense: the code tree it shows (009's M_PATH), the zones of its view
 * (the tree shown and hidden), the report of the "used in documents" check, how it shows its data,
 * its hash code as the library dialog takes it, the reload of the tree that reselects a node, and
 * what a command says through 021's dialog when the data it needs is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArosLeader.View.Reference;

namespace ArosLeader.ViewModel
{
    public partial class VmMaterialReferense
    {
        private readonly CodeTreeView codeTreeView = new CodeTreeView();

        private ArosLeader.SprTreeView.PathTreeControl Tree { get; }

        private readonly List<ZoneItem> zones = new List<ZoneItem> { new ZoneItem(), new ZoneItem() };

        private readonly ErrorShowData errorshow = new ErrorShowData();

        private readonly ReferenceParameters parameters = new ReferenceParameters();

        private int HashCodeViewModel
        {
            get { return GetHashCode(); }
        }

        /// <summary>
        /// Rereads the tree and, when an id is given, selects its node again.
        /// </summary>
        private void UpdateTreeView(Guid? id = null)
        {
            codeTreeView.Control.Reload();
            if (id != null)
                codeTreeView.Control.SelectByNodeId((Guid)id);
        }
    
        /// <summary>
        /// True where the materials code tree of the other base (Спр_Pipe, changed through its
        /// dbo procedures) is at hand; else the tree of 009's M_PATH does the work.
        /// </summary>
        private static bool OldTree => DaNet25f.Data.SQLTools.Connection.HasTable(AdresSpr.Spr_Pipe.GetEntityName());

        private static void Refuse(string text)
        {
            TalbeTro.MessageDialog.ShowInformation(text);
        }

        /// <summary>
        /// The prefixes and the short names made of them live in the prefix tables and the
        /// materials table (Спр_Pipe) of another base; true, said to the user, when they are missing.
        /// </summary>
        private static bool PrefixesMissing()
        {
            if (new[] { CodificatorKeysStrings.Pref_Category.TableName(), CodificatorKeysStrings.Pref_Unit.TableName(), AdresSpr.Spr_Pipe.GetEntityName() }
                .All(DaNet25f.Data.SQLTools.Connection.HasTable))
                return false;
            Refuse("Префиксы и краткие наименования не подключены: таблиц префиксов и материалов (Спр_Pipe) нет в структуре программы.");
            return true;
        }
    }
}
