/*
 * Declares the classifier layouts: a version-change pair, plus a classifier tree with its name and
 * parameter tables. The container is abstract and has only static methods and nested classes. The
 * tree, name and parameter classes also implement IRbCodificators through a public GetWhereByID.
 * That method selects the row of an id, and both PrepareCreation overloads build the structure
 * from the tables. As in the regulations group, none of the field or index slots has an
 * initializer.
 */
using System;
using System.Collections.Generic;
using VellaTix;

namespace VellaTix.Architecture
{
    /// <summary>
    /// Классификаторы и справочники
    /// </summary>
    internal abstract class RbCodificators
    {
        #region структура

        /// <summary>
        /// Подготавливает предопределенную структуру для БД
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
        internal static FenroTro.DaData.IDatabaseStructure PrepareCreation(int version)
        {
            // C# picks this overload when only a version is passed: all the tables below, and
            // NoInlining keeps it as its own frame.
            return PrepareCreation(version, null);
        }

        /// <summary>
        /// Подготавливает предопределенную структуру для БД
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
        internal static FenroTro.DaData.IDatabaseStructure PrepareCreation(int version, List<TableParent> tables)
        {
            // Chosen when a List<TableParent> is passed as well: the structure holds the tables the
            // list holds, or all the tables below when it is null.
            DatabaseStructureParent da = new DatabaseStructureParent(version);
            return tables == null ? Schemas.StructureBuilder.Build(da, typeof(RbCodificators)) : Schemas.StructureBuilder.Build(da, tables);
        }

        #endregion

        #region таблицы
        internal class LI_ALTER_VERSION : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

          
        }

        /// <summary>
        /// Has the same five fields as RR_ALTER_VERSION_B in the regulations group and no index
        /// slots.
        /// </summary>
        internal class LI_ALTER_VERSION_B : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO_BEGIN;
            internal FenroTro.DaData.IDatabaseStructureField INFO_END;
            internal FenroTro.DaData.IDatabaseStructureField TICK;
            internal FenroTro.DaData.IDatabaseStructureField COMPUTER;

        }

        /// <summary>
        /// A tree layout like R_PATH, but it adds WHEN_USED, INFO_TYPE and ID_LIE_OLD and drops
        /// UID, UDATE and index_SCREEN. It is the only tree layout that implements IRbCodificators.
        /// </summary>
        internal class C_PATH : TableParent, IRbCodificators
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField ID_ACTIVE;
            internal FenroTro.DaData.IDatabaseStructureField ID_PARENT;
            internal FenroTro.DaData.IDatabaseStructureField ID_ROOT;
            internal FenroTro.DaData.IDatabaseStructureField IS_GROUP;
            internal FenroTro.DaData.IDatabaseStructureField TYPE_SYSTEM;
            internal FenroTro.DaData.IDatabaseStructureField CODE_UNIQUE;
            internal FenroTro.DaData.IDatabaseStructureField CODE_FORMATTED;
            internal FenroTro.DaData.IDatabaseStructureField CODE_SORTED;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField CODE_FORMATTED_PS;
            internal FenroTro.DaData.IDatabaseStructureField FLOOR;
            internal FenroTro.DaData.IDatabaseStructureField COGR;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField WHEN_USED;
            /// <summary>
            /// Атрибуты: SQL, URL и пр
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField INFO_TYPE;

            internal FenroTro.DaData.IDatabaseStructureField ID_LIE_OLD;
            internal FenroTro.DaData.IDatabaseStructureField CHANGE_VERS; 

            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;

            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ACTIVE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ROOT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_UNIQUE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_CODE_FORMATTED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_GROUP;

            /// <summary>
            /// Declared public because an implicit implementation of an IRbCodificators member must
            /// be public; the internal enclosing class still limits its reach to this assembly. It
            /// selects the row with that ID.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                )]
            public string GetWhereByID(Guid id)
            {

                return string.Format("ID = '{0}'", id);

            }
        }

        internal class C_PATH_NAMES : TableParent, IRbCodificators
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField NAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE;
            internal FenroTro.DaData.IDatabaseStructureField FULLNAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE2;
            internal FenroTro.DaData.IDatabaseStructureField TIE3;

            /// <summary>
            /// Declares index slots named for NAME and TIE on top of XDELETED, TIE2 and TIE3. That
            /// makes five, against three in R_PATH_NAMES, M_PATH_NAMES and X_PATH_NAMES.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureIndex index_NAME;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE2;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE3;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                )]
            public string GetWhereByID(Guid id)
            {

                return string.Format("ID = '{0}'", id);

            }
        }

        /// <summary>
        /// Турбо-регламентация
        /// </summary>
        internal class C_TP : TableParent, IRbCodificators
        {
            /// <summary>
            /// Matches R_TP, M_TP and X_TP in columns and index slot, but unlike them it implements
            /// IRbCodificators.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;

            /// <summary>
            /// Has the same body as the other two GetWhereByID implementations, so C_TP selects by ID
            /// just as C_PATH and C_PATH_NAMES do.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                )]
            public string GetWhereByID(Guid id)
            {

                return string.Format("ID = '{0}'", id);

            }
        }
        #endregion
    }
}
