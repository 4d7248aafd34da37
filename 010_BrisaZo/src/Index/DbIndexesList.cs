/*
 * Loads index regions and index scheme records, syncs each loaded set with its table, and builds
 * the section tree the pickers show. FillTree drives this: it calls FillRegions and FillItems,
 * then makes one section per region and builds a subtree under it for each scheme record of that
 * region. The static finders query index records directly by code and region.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BrisaZo.Regions;
using CaltabexLib16;
using DaNet25f;
using DaNet25f.Data;
using CaltabexLib.Data;

namespace BrisaZo.Index
{
	public class DbIndexesList
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<DbIndexRegionItem> m_Regions;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<DbIndexSchemeItem> m_Items;
		public DbIndexTreeSection TreeRoot;

		public DbIndexesList()
		{
		}

		public List<DbIndexRegionItem> Regions { get { return this.m_Regions; } private set { m_Regions = value; } }

		public List<DbIndexSchemeItem> Items { get { return this.m_Items; } private set { m_Items = value; } }

		public void FillRegions()
		{
		    var setRgns = new DbSet<DbIndexRegionItem, DbIndexRegions>(); 
			setRgns.Load();
			SQLTools.SyncDbSetTable(setRgns, DbTableName.INDEXREGIONS);
            Regions = new List<DbIndexRegionItem>(setRgns.Items);
		}

		public void FillItems()
		{
		    var set = new DbSet<DbIndexSchemeItem, DbIndexScheme>();
			set.Load();
			SQLTools.SyncDbSetTable(set, DbTableName.INDEXES);
			Items = set.Items.OrderBy(i => i.Code+" "+i.Name).ToList();

			Debug.WriteLine("DbIndexesList.FillItems "+set.Items.Count());
		}

		public DbIndexTreeSection FillTree()
		{
			// TreeRoot is replaced on every call, so a root that a caller kept from an earlier
			// call does not change.
			TreeRoot = new DbIndexTreeSection();
			FillRegions();
			FillItems();

			TreeRoot.Items = this.Regions.Select(i => new DbIndexTreeSection { Name = i.Name, DbItem = i, Items = new List<DbIndexTreeItem>()}).Cast<DbIndexTreeItem>().ToList();

			// Each region section gets every scheme item whose IdRegion equals the region's
			// IdRegion and whose parent record is not in that region (those are nested under their
			// parents), and FillDbShema expands each of those items.
			TreeRoot.Items.Cast<DbIndexTreeSection>().ToList().ForEach(
				region =>
				region.Items = Items.Where(i => i.IdRegion == region.DbItem.IdRegion && !Items.Any(p => p.IdRegion == i.IdRegion && p.IdIDict == i.IdHozWorkIndex)).Select(i => FillDbShema(i, Items, region.DbItem.IdRegion)).ToList()
				);
			return TreeRoot;
		}

		private DbIndexTreeItem FillDbShema(DbIndexSchemeItem scheme, IEnumerable<DbIndexSchemeItem> schemeItems, Guid regionId)
		{
			// The children are the items of the region whose IdHozWorkIndex equals this item's
			// IdIDict. A record with children becomes a section and a record without children
			// becomes a leaf table (with no items). For example, item A with child B gives section A
			// holding table B.
			var records = schemeItems.Where(i=>i.IdHozWorkIndex == scheme.IdIDict && i.IdRegion == regionId).Select(i=> FillDbShema(i, schemeItems, regionId)).ToList();
			return records.Count > 0 ? 
				(DbIndexTreeItem)new DbIndexTreeSection { Name = scheme.Name, DbItem = scheme , Items = records} : 
				new DbIndexTreeTable { Name = scheme.Name, DbItem = scheme, Items = records};
		}
		
		
		static DbIndexItem FindIndexById(DbFindIndexInfo info)
		{
			return DbExecutor.ExecuteSel(SQLString.Format(@"SELECT TOP 1 * FROM {$schema}.{0} WHERE code = {1} AND idRegion = {2}", DbTableName.INDEXES, info.Id, info.IdRegion)).GetFirstRow<DbIndexItem>();
		}
        public static IEnumerable<DbIndexItem> FindIndexesByIds(IEnumerable<DbFindIndexInfo> infos)
        {

            // An empty infos sequence makes First throw. For (A, R1) and (B, R2), the loop below
            // yields (code = 'A' AND idRegion = 'R1') OR (code = 'B' AND idRegion = 'R2').
            string whereClause = @"(code = '"+ QuoteSql(infos.First().Id) + "' AND idRegion = '" + QuoteSql(infos.First().IdRegion) + "')";
            infos = infos.Skip(1);

            foreach (var info in infos)
            {
                whereClause = whereClause + @" OR (code = '" + QuoteSql(info.Id) + "' AND idRegion = '" + QuoteSql(info.IdRegion) + "')";
            }


            return DbExecutor.ExecuteSel(SQLString.Format(@"SELECT * FROM {$schema}.{0} WHERE "+whereClause, DbTableName.INDEXES, null, null)).GetRows<DbIndexItem>();
        }

		private static string QuoteSql(object value)
		{
			// Doubles each single quote, so O'Neil becomes O''Neil inside the quoted literal.
			return Convert.ToString(value).Replace("'", "''");
		}
	}
}
