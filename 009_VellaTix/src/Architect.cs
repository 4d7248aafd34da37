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
        }

        internal static IDatabaseStructureTable CreateGuidBlobTable(string table)
        {
            return null;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_COGR_2(string table)
        {
            return null;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_ENDING_REGION()
        {
            return null;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_REGION_2()
        {
            return null;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_DATE_2()
        {
            return null;
        }

        /// <summary>
        /// Each PostgreSql builder pairs with the unsuffixed builder of the same view name; every
        /// view builder here returns null, so callers must handle a missing view.
        /// </summary>
        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_DATE_2_PostgreSql()
        {
            return null;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_SCHEME_3(int version)
        {
            return null;
        }

        internal static FenroTro.DaData.DatabaseStructureView CreateView_V_LI_TREE_INDEX_SCHEME_3PostgreSql(int version)
        {
            return null;
        }
    }

    internal abstract class Rb_Dir
    {
        internal static string GetSuffix(Guid id)
        {
            return null;
        }
    }
}
