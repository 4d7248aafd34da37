/*
 * Models the tree behind the dropdown pickers. Section nodes hold child nodes and table nodes are
 * leaves, and both hand their Items to the tree view control through GetChildren. A section can
 * flatten its whole subtree and look up a record by its id and region.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using xArosLib.WpfControls.ComboBoxTreeView;

namespace BrisaZo.Index
{
	public class DbIndexTreeTable : DbIndexTreeItem
	{
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private List<DbIndexTreeItem> m_Items;
		public List<DbIndexTreeItem> Items
		{
			get { return this.m_Items;}
			set { this.m_Items = value;}
		}

        public override IEnumerable<ITreeViewItemModel> GetChildren()
        {
            return Items;
        }

		public override bool IsGroup
		{
			get { return false;}
		}
		public override IEnumerable<DbIndexTreeItem> AllItems
		{
			// Combines the direct children with every descendant. ToList runs the nested
			// flattening first, and Union keeps each node only once.
			get { return Items.Union(Items.SelectMany(i => i.AllItems).ToList());}
		}
    }

    public class DbIndexTreeSection : DbIndexTreeItem
    {
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private List<DbIndexTreeItem> m_Items;
		public List<DbIndexTreeItem> Items
		{
			get { return this.m_Items;}
			set { this.m_Items = value;}
		}
        public override IEnumerable<ITreeViewItemModel> GetChildren()
        {
            return Items;
        }
		public override IEnumerable<DbIndexTreeItem> AllItems
		{
			get { return Items.Union(Items.SelectMany(i => i.AllItems).ToList());}
		}
        
		public override bool IsGroup
		{
			get { return true;}
		}

        /// <summary>
        /// Searches the flattened subtree, so a record is found at any depth. Returns null when no
        /// node matches both IdIDict and IdRegion.
        /// </summary>
        public DbIndexTreeItem Find(Guid itemId, Guid regionId)
        {
			return AllItems.FirstOrDefault(i => i.DbItem.IdIDict == itemId && i.DbItem.IdRegion == regionId);
		}
	}
}
