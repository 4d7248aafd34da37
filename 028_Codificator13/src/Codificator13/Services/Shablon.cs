/*
 * Implements ICodificatorTreeEngine for the codifier tree, building an ICodifSectionInfo tree
 * whose entries are ICodifItemInfo objects made from DataRow values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZalviRix;
using ZalviRix.Codificator13;
using Codificator13.ViewModel;

namespace Codificator13.Services
{
    public class Shablon : ICodificatorTreeEngine
    {
        /// <summary>
        /// The live rows of c_path_list, in code order.
        /// </summary>
        private const string QueryTree = "select id, id_parent, name, type from c_path_list where coalesce(xdeleted, 0) <> 1 order by code";

        /// <summary>
        /// Static, so one loaded root is shared by every Shablon instance.
        /// </summary>
        static CodifSectionInfo _root;

        /// <summary>
        /// The tree is read again on its next use once the codificator's tree changes.
        /// </summary>
        public Shablon()
        {
            ArosManager.Default.NotifyManager.CodificatorTree.OnChanged += CodificatorTreeOnChanged;
        }

        private void CodificatorTreeOnChanged(object sender, EventArgs e)
        {
            _root = null;
        }
        /// <summary>
        /// Загрузка дерева кодификаторов
        /// </summary>
        public ICodifSectionInfo LoadTree()
        {
            if (_root == null)
                ReloadTree();
            return _root;
        }

        /// <summary>
        /// Trims the tree of the connection given to the rows reachable from its roots, then reads
        /// it again.
        /// </summary>
        public void ReloadTree2(IDbConnection dbConnection = null)
        {
            if (dbConnection != null)
                Restract2(dbConnection);
            ReloadTree(dbConnection);
        }

        private static ICodifItemInfo LoadCodifInfo(DataRow x, ICodifSectionInfo parent)
        {
            return new CodifItemInfo { Id = (Guid)x["id"], Name = Convert.ToString(x["name"]), Type = Convert.ToString(x["type"]), Parent = parent };
        }

        /// <summary>
        /// Makes the section of a row with children, with its subsections and items below it.
        /// </summary>
        private static CodifSectionInfo LoadSection(DataRow x, ICodifSectionInfo parent, ILookup<object, DataRow> children)
        {
            CodifSectionInfo section = new CodifSectionInfo { Parent = parent };
            if (x != null)
            {
                ICodifItemInfo info = LoadCodifInfo(x, parent);
                section.Id = info.Id;
                section.Name = info.Name;
                section.Type = info.Type;
            }
            DataRow[] rows = children[x == null ? DBNull.Value : x["id"]].ToArray();
            section.SubSectionInfos = rows.Where(r => children.Contains(r["id"])).Select(r => LoadSection(r, section, children)).ToList();
            section.CodifItems = rows.Where(r => !children.Contains(r["id"])).Select(r => LoadCodifInfo(r, section)).ToList();
            return section;
        }


        #region [ ICodificatorTreeEngine ]

        public ICodifSectionInfo GetTree()
        {
            // Does no work of its own; every call runs LoadTree.
            return LoadTree();
        }

        /// <summary>
        /// Reads the tree through the connection given, else through the connection manager's
        /// connection for C_PATH_LIST. The rows without a parent make the first level.
        /// </summary>
        public void ReloadTree(IDbConnection connection = null)
        {
            DataTable table = new DataTable();
            if (connection == null)
                table = ArosManager.Default.ConnectionManager.GetConnectionCover(CommonTypes.Environment.Enums.Tables.C_PATH_LIST).Query(QueryTree);
            else
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = QueryTree;
                    using (IDataReader reader = command.ExecuteReader())
                        table.Load(reader);
                }
            ILookup<object, DataRow> children = table.Rows.Cast<DataRow>().ToLookup(r => r["id_parent"] is Guid && (Guid)r["id_parent"] != Guid.Empty ? r["id_parent"] : DBNull.Value);
            _root = LoadSection(null, null, children);
        }

        public void Restract2(IDbConnection dbConnection)
        {
            Check.Restract2(dbConnection);
        }

        #endregion [ ICodificatorTreeEngine ]


    }
}
