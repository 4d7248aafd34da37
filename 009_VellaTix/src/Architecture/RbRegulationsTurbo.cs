/*
 * Declares the table layouts of a process-step database as classes nested inside one abstract
 * container. The layouts are four tree tables (R_PATH, M_PATH, X_PATH and, in the classifier
 * group, C_PATH), each with its own name and parameter tables, plus route, material, job,
 * coefficient, attribute, version-change and update-history tables. Each nested class derives from
 * TableParent. It holds one IDatabaseStructureField per column and one IDatabaseStructureIndex per
 * index. None of these fields has an initializer, so every slot stays null until something assigns
 * it. PrepareCreation is the only method; it builds the structure from the table classes.
 */
using System;

namespace VellaTix.Architecture
{
    /// <summary>
    /// Турбо-регламентация технологических переходов
    /// </summary>
    internal abstract class RbRegulationsTurbo
    {
        #region структура

        /// <summary>
        /// Подготавливает предопределенную структуру для БД
        /// </summary>
        /// <param name="id">уникальный ID, который был в момент выпуска этой версии</param>
        /// <param name="version">последняя версия метаданных</param>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
        internal static FenroTro.DaData.IDatabaseStructure PrepareCreation(Guid id, int version)
        {
            // The MethodImpl NoInlining attribute above keeps the JIT from inlining the method, so
            // it always runs as its own frame and shows by name in stack traces and profilers.
            return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbRegulationsTurbo));
        }
        #endregion

        #region таблицы
        /// <summary>
        /// A two-column layout of ID and INFO with no index slots. LI_ALTER_VERSION in the
        /// classifier group declares exactly the same two fields, so a column added to one is not
        /// present in the other unless it is declared there too.
        /// </summary>
        internal class RR_ALTER_VERSION : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;


        }

        /// <summary>
        /// Declares INFO_BEGIN and INFO_END where RR_ALTER_VERSION has a single INFO, and adds TICK
        /// and COMPUTER. Like its companion, it declares no index slot, so nothing in this layout
        /// names an index for any of its five columns.
        /// </summary>
        internal class RR_ALTER_VERSION_B : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO_BEGIN;
            internal FenroTro.DaData.IDatabaseStructureField INFO_END;
            internal FenroTro.DaData.IDatabaseStructureField TICK;
            internal FenroTro.DaData.IDatabaseStructureField COMPUTER;

        }

        /// <summary>
        /// Дерево
        /// </summary>
        internal class R_PATH : TableParent
        {
            /// <summary>
            /// This column list (ID, ID_ACTIVE, ID_PARENT, ID_ROOT, IS_GROUP, TYPE_SYSTEM, three
            /// CODE forms, DATA, XDELETED, CODE_FORMATTED_PS, FLOOR, COGR, INFO, UID, UDATE,
            /// CHANGE_VERS) is repeated in M_PATH, X_PATH and C_PATH. Because they are separate
            /// classes, a column added here does not reach the other trees unless it is declared in
            /// each of them.
            /// </summary>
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
            internal FenroTro.DaData.IDatabaseStructureField UID;
            internal FenroTro.DaData.IDatabaseStructureField UDATE;
            internal FenroTro.DaData.IDatabaseStructureField CHANGE_VERS; 

            /// <summary>
            /// C# allows a field to share its type's name, as it does here. The same
            /// Alvovio2011AcceleratorHelperFields member is declared in M_PATH, X_PATH and C_PATH,
            /// so all four tree layouts expose it under one name.
            /// </summary>
            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;

            /// <summary>
            /// This layout declares eight index slots. index_SCREEN appears only here and in
            /// M_PATH; X_PATH and C_PATH stop at seven. Code that walks all four tree layouts must
            /// not assume index_SCREEN exists on every one.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ACTIVE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ROOT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_SCREEN;
            internal FenroTro.DaData.IDatabaseStructureIndex index_UNIQUE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_CODE_FORMATTED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_GROUP;
        }

        //************************
        // ТЕХ ПЕРЕХОДЫ

        /// <summary>
        /// Параметры техн.переходов
        /// </summary>
        internal class R_TP : TableParent
        {
            /// <summary>
            /// A four-column layout of ID, DATA, XDELETED and INFO with index_XDELETED as its only
            /// index slot. M_TP, X_TP, C_TP and R_JOB declare the identical set but are separate
            /// classes, so each one must be edited on its own.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
        }

        ////  имена узлов дерева тех переходов
        internal class R_PATH_NAMES : TableParent
        {
            /// <summary>
            /// The name layout carries three TIE columns. Index slots are declared only for TIE2
            /// and TIE3, with none named for TIE, whereas C_PATH_NAMES also declares index_TIE and
            /// index_NAME.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField NAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE;
            internal FenroTro.DaData.IDatabaseStructureField TIE2;
            internal FenroTro.DaData.IDatabaseStructureField TIE3;
            /// <summary>
            /// FULLNAME is declared last here. M_PATH_NAMES and X_PATH_NAMES place it between TIE
            /// and TIE2, and R_MACHINE_NAMES and R_MATERIAL_NAMES have no FULLNAME at all.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField FULLNAME;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE2;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE3;
        }

        /// <summary>
        /// область описывающая номер наметки
        /// </summary>
        internal class R_ZONE : TableParent
        {
            /// <summary>
            /// Besides ID and ID_PARENT, a zone row holds CODE, DATA and XDELETED. It is the only
            /// layout in either group with an XNAME column.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            /// <summary>
            /// Ссылка на узел-родитель в дереве R_PATH
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID_PARENT;
            internal FenroTro.DaData.IDatabaseStructureField CODE;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;

            //не оперативный измеренный размер имени зоны
            internal FenroTro.DaData.IDatabaseStructureField XNAME;

            /// <summary>
            /// This index_PARENT and index_XDELETED pair matches the two index slots declared on
            /// R_MACHINE and R_MATERIAL.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
        }

        /// <summary>
        /// Капли
        /// </summary>
        internal class R_DROPS : TableParent
        {
            /// <summary>
            /// DATA_M and DATA_X each have a _B partner, and DATA_SUA is declared after INFO, away
            /// from the other data columns. Only index_XDELETED is declared, so none of the five
            /// data columns gets an index slot.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA_M;
            internal FenroTro.DaData.IDatabaseStructureField DATA_M_B;
            internal FenroTro.DaData.IDatabaseStructureField DATA_X;
            internal FenroTro.DaData.IDatabaseStructureField DATA_X_B;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            internal FenroTro.DaData.IDatabaseStructureField DATA_SUA;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;

        }
        #endregion

        //***********************
        // Маршруты

        /// <summary>
        /// Жесткие маршуруты тех пеоеходов
        /// </summary>
        internal class R_MACHINE : TableParent
        {
            /// <summary>
            /// R_MACHINE and R_MATERIAL declare the same members in the same order: ID, ID_PARENT,
            /// DATA, XDELETED, index_PARENT and index_XDELETED. A change to one shape should be
            /// checked against the other.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            /// <summary>
            /// Привязка к техн.переходу
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID_PARENT;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;

            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
        }

        internal class R_MATERIAL : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            /// <summary>
            /// Привязка к техн.переходу
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID_PARENT;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;

            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;

        }

        ////  имена узлов дерева
        internal class R_MACHINE_NAMES : TableParent
        {
            /// <summary>
            /// Unlike R_PATH_NAMES, this layout has no FULLNAME column but adds an index_INFO slot,
            /// giving four index slots in all. R_MATERIAL_NAMES has exactly the same shape.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField NAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE;
            internal FenroTro.DaData.IDatabaseStructureField TIE2;
            internal FenroTro.DaData.IDatabaseStructureField TIE3;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE2;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE3;
            internal FenroTro.DaData.IDatabaseStructureIndex index_INFO;
        }

        ////  имена узлов дерева материалов
        internal class R_MATERIAL_NAMES : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField NAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE;
            internal FenroTro.DaData.IDatabaseStructureField TIE2;
            internal FenroTro.DaData.IDatabaseStructureField TIE3;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE2;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE3;
            internal FenroTro.DaData.IDatabaseStructureIndex index_INFO;
        }

        //******************
        // Station-station

        internal class R_JOB : TableParent
        {
            /// <summary>
            /// R_JOB has the same four columns and single index slot as R_TP, yet it is a separate
            /// class, so the two layouts do not change together.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
        }

        internal class R_KOEFF : TableParent
        {
            /// <summary>
            /// Coefficient rows carry ID_PARENT with an index_PARENT slot. Here ID_PARENT is
            /// declared after XDELETED, while in R_MACHINE and R_MATERIAL it directly follows ID.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField ID_PARENT;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
        }

        internal class R_KOEFF_R : TableParent
        {
            /// <summary>
            /// Holds two reference columns, ID_PARENT and ID_KOEFF, with an index slot for each,
            /// plus index_UNIQUE. No CODE_UNIQUE column is declared here, and the index slot itself
            /// carries no column list.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField ID_PARENT;
            internal FenroTro.DaData.IDatabaseStructureField ID_KOEFF;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_UNIQUE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_KOEFF;
        }

        //************
        // Прочие
        //**********

        /// <summary>
        /// Материалы
        /// </summary>
        internal class M_PATH : TableParent
        {
            /// <summary>
            /// The fields and index slots match R_PATH member for member, including index_SCREEN
            /// and the Alvovio2011AcceleratorHelperFields member.
            /// </summary>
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
            internal FenroTro.DaData.IDatabaseStructureField UID;
            internal FenroTro.DaData.IDatabaseStructureField UDATE;
            internal FenroTro.DaData.IDatabaseStructureField CHANGE_VERS; 

            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;

            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ACTIVE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ROOT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_SCREEN;
            internal FenroTro.DaData.IDatabaseStructureIndex index_UNIQUE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_CODE_FORMATTED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_GROUP;
        }

        internal class M_PATH_NAMES : TableParent
        {
            /// <summary>
            /// This layout has the same eight columns as R_PATH_NAMES, but FULLNAME sits between
            /// TIE and TIE2. The index slots are again only XDELETED, TIE2 and TIE3.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField NAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE;
            internal FenroTro.DaData.IDatabaseStructureField FULLNAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE2;
            internal FenroTro.DaData.IDatabaseStructureField TIE3;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE2;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE3;
        }

        /// <summary>
        /// Турбо-регламентация
        /// </summary>
        internal class M_TP : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
        }

        internal class X_PATH : TableParent
        {
            /// <summary>
            /// Matches R_PATH except for two differences: DATE_SNIP_WORD is declared between INFO
            /// and UID, and there is no index_SCREEN, which leaves seven index slots.
            /// </summary>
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
            internal FenroTro.DaData.IDatabaseStructureField DATE_SNIP_WORD;
            internal FenroTro.DaData.IDatabaseStructureField UID;
            internal FenroTro.DaData.IDatabaseStructureField UDATE;
            internal FenroTro.DaData.IDatabaseStructureField CHANGE_VERS; 

            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;

            internal FenroTro.DaData.IDatabaseStructureIndex index_PARENT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ACTIVE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_ROOT;
            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_UNIQUE;
            internal FenroTro.DaData.IDatabaseStructureIndex index_CODE_FORMATTED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_GROUP;
        }

        internal class X_PATH_NAMES : TableParent
        {
            /// <summary>
            /// Identical in fields, field order and index slots to M_PATH_NAMES.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField INFO;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField NAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE;
            internal FenroTro.DaData.IDatabaseStructureField FULLNAME;
            internal FenroTro.DaData.IDatabaseStructureField TIE2;
            internal FenroTro.DaData.IDatabaseStructureField TIE3;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE2;
            internal FenroTro.DaData.IDatabaseStructureIndex index_TIE3;
        }

        internal class X_TP : TableParent
        {
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField DATA;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;
        }

        internal class X_ADDI : TableParent
        {
            /// <summary>
            /// Three columns, ID, ADDI and XDELETED, with index_XDELETED as the only index slot.
            /// ADDI appears in no other layout.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField ADDI;
            internal FenroTro.DaData.IDatabaseStructureField XDELETED;

            internal FenroTro.DaData.IDatabaseStructureIndex index_XDELETED;

        }

        //******

        /// <summary>
        /// Технологические атрибуты строки перехода
        /// </summary>
        internal class RR_ATTR : TableParent
        {
            /// <summary>
            /// Unlike most layouts here, this one declares neither an XDELETED column nor any index
            /// slot, so it offers no index to look rows up by.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;

            /// <summary>
            /// сама последовательность
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField INFO;

            /// <summary>
            /// LENGTH_MS_W
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField INFO2;

            /// <summary>
            /// LENGTH_MS
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField INFO3;

            /// <summary>
            /// MINUTES_WK
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField INFO4;
        }

        #region хелп

        internal class UPDATE_HISTORY : TableParent
        {
            /// <summary>
            /// Pairs HVERSION and LVERSION with COMMENT and UDATE. index_UDATE is its only index
            /// slot, and the layout has no XDELETED column.
            /// </summary>
            internal FenroTro.DaData.IDatabaseStructureField ID;
            internal FenroTro.DaData.IDatabaseStructureField UDATE;
            internal FenroTro.DaData.IDatabaseStructureField COMMENT;
            internal FenroTro.DaData.IDatabaseStructureField HVERSION;
            internal FenroTro.DaData.IDatabaseStructureField LVERSION;
            internal FenroTro.DaData.IDatabaseStructureIndex index_UDATE;
        }
        #endregion
    }
}
