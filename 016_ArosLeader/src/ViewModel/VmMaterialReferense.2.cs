/*
 * The rest of VmMaterialReferense: the code tree it shows, the zones of its view, the report of
 * the "used in documents" check, how it shows its data, its hash code as the library dialog takes
 * it, and the reload of the tree that reselects a node.
 */
using System;
using System.Collections.Generic;
using ArosLeader.View.Reference;

namespace ArosLeader.ViewModel
{
    public partial class VmMaterialReferense
    {
        private readonly CodeTreeView codeTreeView = new CodeTreeView();

        private readonly List<ZoneItem> zones = new List<ZoneItem>();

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
    }
}
