/*
 * Declares two nested TableParent classes for index item and index code tables. Each
 * IDatabaseStructureField field stands for a column, and neither class declares an index.
 * PrepareCreation takes a version and an id; the tables of each id are named with its suffix.
 */
using System;
using FenroTro.DaData;

namespace VellaTix.Architecture
{
    internal abstract class DbIndexByDate
    {
        internal static IDbIndexByDateStructure PrepareCreation(int version, Guid id)
        {
            DatabaseStructureParentIndexByDate da = Schemas.StructureBuilder.Build(new DatabaseStructureParentIndexByDate(version), typeof(DbIndexByDate), null, Rb_Dir.GetSuffix(id));
            da.LI_INDEX_ITEM_2 = Schemas.StructureBuilder.Table(da, typeof(LI_INDEX_ITEM_2));
            da.LI_INDEX_CODE_2 = Schemas.StructureBuilder.Table(da, typeof(LI_INDEX_CODE_2));
            return da;
        }

        #region Codificators

        internal class LI_INDEX_ITEM_2 : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField DATA;
        }

        internal class LI_INDEX_CODE_2 : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_ITEM;
            internal IDatabaseStructureField CODE;
            /// <summary>
            /// CODE_TO appears here just as in RbIndTurbo.LI_INDEX_CODE_2, but SALT does not: the
            /// class of the same name there has only five columns.
            /// </summary>
            internal IDatabaseStructureField CODE_TO;
            internal IDatabaseStructureField SALT;
        }
        #endregion
    }
}
