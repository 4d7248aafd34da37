/*
 * Static entry points that build table and view descriptions. CreateGuidBlobTable has one overload
 * that takes a connection and returns nothing, and one that returns an IDatabaseStructureTable.
 * Several views come in a general form and a PostgreSql form. Rb_Dir offers a static suffix lookup
 * from a Guid, and because it is abstract it is used only through that member or through
 * subclasses.
 */
using System;
using FenroTro.DaData;
using System.Data.SqlTypes;
using VellaTix.Architecture;

namespace VellaTix
{
    internal static class Architect
    {
        internal static void CreateGuidBlobTable(IConnectionCover cover, string table)
        {
            DatabaseStructure structure = new DatabaseStructure();
            structure.Tables.Add(CreateGuidBlobTable(table));
            cover.CreateStructure(structure);
        }

        internal static IDatabaseStructureTable CreateGuidBlobTable(string table)
        {
            IDatabaseStructureTable blob = new DatabaseStructureTable(table, null, null);
            blob.AddField(TableParent.FieldID());
            blob.AddField(TableParent.IMAGE(false, "DATA", "DATA"));
            return blob;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_COGR_2(string table)
        {
            return new DatabaseStructureView("V_COGR_2", null, "SELECT DISTINCT COGR FROM " + table);
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_ENDING_REGION()
        {
            return new DatabaseStructureView("V_LI_TREE_ENDING_REGION", null, "SELECT DISTINCT REGION FROM LI_ENDING_SCHEME");
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_REGION_2()
        {
            return new DatabaseStructureView("V_LI_TREE_INDEX_REGION_2", null, "SELECT DISTINCT REGION FROM LI_INDEX_DATE_2");
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_DATE_2()
        {
            return new DatabaseStructureView("V_LI_TREE_INDEX_DATE_2", null, "SELECT ID, REGION, DATE_PUT FROM LI_INDEX_DATE_2 WHERE XDELETED = 0");
        }

        /// <summary>
        /// Each PostgreSql builder pairs with the unsuffixed builder of the same view name; they
        /// differ in the flag test, since PostgreSQL's boolean does not compare with 0.
        /// </summary>
        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_DATE_2_PostgreSql()
        {
            return new DatabaseStructureView("V_LI_TREE_INDEX_DATE_2", null, "SELECT ID, REGION, DATE_PUT FROM LI_INDEX_DATE_2 WHERE NOT XDELETED");
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_SCHEME_3(int version)
        {
            return new DatabaseStructureView("V_LI_TREE_INDEX_SCHEME_3", null,
                "SELECT ID, ID_SCHEME, NAME, IS_SCHEME, IS_DEFAULT, REGION FROM LI_INDEX_SCHEME_2 WHERE XDELETED = 0");
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_SCHEME_3PostgreSql(int version)
        {
            return new DatabaseStructureView("V_LI_TREE_INDEX_SCHEME_3", null,
                "SELECT ID, ID_SCHEME, NAME, IS_SCHEME, IS_DEFAULT, REGION FROM LI_INDEX_SCHEME_2 WHERE NOT XDELETED");
        }
    }

    internal abstract class Rb_Dir
    {
        /// <summary>
        /// Ending of the names of the tables kept per id: "_" and the id's 32 hex digits.
        /// </summary>
        internal static string GetSuffix(Guid id)
        {
            return "_" + id.ToString("N");
        }
    }
}
