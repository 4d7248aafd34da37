/*
 * Loads line-ending schemes from the year database, groups them by region and picks a scheme by id
 * or as the region's default. It also records the active scheme in the database. Unlike the other
 * lists it has a public constructor and no shared instance, so each object keeps its own list.
 * ReloadItems must run before Items, Regions, FilterByRegion or Find are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ArosCommon.Helpers;
using DaNet25f.Data;
using DaNet25f;

namespace BrisaZo.LineEnding
{
    public partial class DbLineEndingSchemeList
    {
        /// <summary>
        /// Null until ReloadItems runs.
        /// </summary>
        private List<DbLineEndingScheme> _items;

        public List<DbLineEndingScheme> Items
        {
            get { return _items; }

            private set { _items = value; }
        }

        public IEnumerable<string> Regions
        {
            get
            {
                // Regions "North", "North" and null yield "North" and RESERVED_SCHEME_REGION, in
                // first-seen order.
                return Items.Select(i => i.Region).Distinct().Select(i => i == null ? RESERVED_SCHEME_REGION : i);
            }
        }

        public IEnumerable<DbLineEndingScheme> FilterByRegion(string region)
        {
            // Converts the reserved name back to null items, the reverse of the mapping in
            // Regions.
            if (region == RESERVED_SCHEME_REGION)
            {
                return Items.Where(i => i.Region == null);
            }

            return Items.Where(i => i.Region == region);
        }

        public void ReloadItems()
        {
            // The list is replaced rather than cleared, so a null table leaves an empty list.
            _items = new List<DbLineEndingScheme>();

            using (DataTable dt = YearDbHelper.ExecuteAsTable(Properties.Resources.LineEndingSchemeSelectSql))
            {
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        DbLineEndingScheme item = new DbLineEndingScheme();

                        item.Id = DataConvert.ParseGuid(row["ID"]);
                        item.Name = Convert.ToString(row["NAME"]);

                        item.Region = row["REGION"] is DBNull ? null : Convert.ToString(row["REGION"]);

                        // A null IS_DEFAULT makes Convert.ToBoolean throw, leaving the list partly
                        // filled.
                        item.IsDefault = Convert.ToBoolean(row["IS_DEFAULT"]);
                        item.Description = Convert.ToString(row["DESCRIPTION"]);

                        item.ShortDescription = Convert.ToString(row["SHORT_DESCRIPTION"]);

                        _items.Add(item);
                    }
                }
            }
        }

        public DbLineEndingSchemeList()
        {
        }

        /// <summary>
        /// Выбор активной схемы подводки в случае, когда задана
        /// </summary>
        /// <param name="scheme"></param>
        public static void SetActiveScheme(DbLineEndingScheme scheme)
        {
            string sql = string.Format(Properties.Resources.UpdateActiveLineEndingByIdSql,
                DataConvert.UuidAsString(scheme.Id));

            YearDbHelper.ExecuteNonQuery(sql);
        }

        public DbLineEndingScheme Find(string region, Guid idScheme, bool useDefault)
        {
            // With useDefault false, only the scheme whose id matches inside that region is
            // returned.
            if (!useDefault)
            {
                return FilterByRegion(region).FirstOrDefault(i => i.Id.Equals(idScheme));
            }

            // With useDefault true, idScheme is ignored and the first default in the region is
            // returned; if none exists, the result is default(DbLineEndingScheme) with an empty
            // Guid.
            return FilterByRegion(region).FirstOrDefault(i => i.IsDefault == true);
        }
    }
}
