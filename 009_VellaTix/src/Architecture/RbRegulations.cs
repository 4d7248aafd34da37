/*
 * Declares one nested class per database table, each holding handles for that table's columns and
 * indexes. Every nested class derives from TableParent. Columns are internal
 * IDatabaseStructureField members and indexes are internal IDatabaseStructureIndex members. None
 * of them is assigned inside these classes, so each stays null until other code in the assembly
 * sets it. Most tables share an ID field and an XDELETED field paired with index_XDELETED, and the
 * three PATH tables repeat one member layout.
 */
namespace VellaTix.Architecture
{
	using FenroTro.DaData;
	using System;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Declared abstract and holding only nested types and one static method, so it is never
	/// instantiated itself. Callers reach the table classes as RbRegulations.R_PATH and so on, and
	/// the internal modifiers keep that access within this assembly.
	/// </summary>
	internal abstract class RbRegulations
	{
		/// <summary>
		/// Holds just ID and INFO, with no XDELETED field and no index of any kind, unlike most
		/// tables below.
		/// </summary>
		internal class RR_ALTER_VERSION : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
		}
		/// <summary>
		/// Keeps ID but replaces the single INFO of RR_ALTER_VERSION with INFO_BEGIN and INFO_END,
		/// and adds TICK and COMPUTER. Like RR_ALTER_VERSION, it declares no index.
		/// </summary>
		internal class RR_ALTER_VERSION_B : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO_BEGIN;
			internal IDatabaseStructureField INFO_END;
			internal IDatabaseStructureField TICK;
			internal IDatabaseStructureField COMPUTER;
		}
		/// <summary>
		/// The largest layout here, with eighteen plain fields, one
		/// Alvovio2011AcceleratorHelperFields member and thirteen indexes. M_PATH declares exactly
		/// the same members, and X_PATH declares them plus DATE_SNIP_WORD. A change meant for all
		/// three must therefore be repeated in each class.
		/// </summary>
		internal class R_PATH : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ID_ACTIVE;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField ID_ROOT;
			internal IDatabaseStructureField IS_GROUP;
			internal IDatabaseStructureField TYPE_SYSTEM;
			internal IDatabaseStructureField CODE_UNIQUE;
			internal IDatabaseStructureField CODE_FORMATTED;
			internal IDatabaseStructureField CODE_SORTED;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField CODE_FORMATTED_PS;
			internal IDatabaseStructureField FLOOR;
			internal IDatabaseStructureField COGR;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField UID;
			internal IDatabaseStructureField UDATE;
			internal IDatabaseStructureField CHANGE_VERS;
			/// <summary>
			/// The only member in this class whose type is neither IDatabaseStructureField nor
			/// IDatabaseStructureIndex. Its field name repeats its type name, which C# permits.
			/// </summary>
			internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;
			/// <summary>
			/// Several index names match a field: PARENT matches ID_PARENT, ACTIVE matches
			/// ID_ACTIVE and ROOT matches ID_ROOT. index_SCREEN, index_UNIQUE, index_CODE_FIND and
			/// index_GROUP have no field of exactly that name, so the columns they cover cannot be
			/// read from these declarations.
			/// </summary>
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_ACTIVE;
			internal IDatabaseStructureIndex index_ROOT;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_SCREEN;
			internal IDatabaseStructureIndex index_UNIQUE;
			internal IDatabaseStructureIndex index_CODE_FORMATTED;
			internal IDatabaseStructureIndex index_CODE_SORTED;
			internal IDatabaseStructureIndex index_CODE_FIND;
			internal IDatabaseStructureIndex index_GROUP;
			internal IDatabaseStructureIndex index_CODE_FORMATTED_PS;
			internal IDatabaseStructureIndex index_FLOOR;
			internal IDatabaseStructureIndex index_INFO;
		}
		/// <summary>
		/// One of the small four-field tables, with ID, DATA, XDELETED and INFO and only the
		/// XDELETED index. R_JOB, M_TP and X_TP declare the same four fields and the same single
		/// index.
		/// </summary>
		internal class R_TP : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// Gives NAME, TIE, TIE2 and TIE3 an index each. FULLNAME and INFO are declared without
		/// one, whereas the machine and material name tables index INFO and have no FULLNAME.
		/// </summary>
		internal class R_PATH_NAMES : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField NAME;
			internal IDatabaseStructureField TIE;
			internal IDatabaseStructureField TIE2;
			internal IDatabaseStructureField TIE3;
			internal IDatabaseStructureField FULLNAME;
			internal IDatabaseStructureIndex index_NAME;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_TIE;
			internal IDatabaseStructureIndex index_TIE2;
			internal IDatabaseStructureIndex index_TIE3;
		}
		/// <summary>
		/// Carries ID_PARENT with index_PARENT like the other parented tables, and adds CODE with
		/// its own index. XNAME has no index.
		/// </summary>
		internal class R_ZONE : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField CODE;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField XNAME;
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_CODE;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// DATA_M and DATA_X each have a matching _B field beside them. DATA_SUA and INFO are
		/// further unindexed fields, and only XDELETED is indexed.
		/// </summary>
		internal class R_DROPS : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA_M;
			internal IDatabaseStructureField DATA_M_B;
			internal IDatabaseStructureField DATA_X;
			internal IDatabaseStructureField DATA_X_B;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField DATA_SUA;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// R_MACHINE and R_MATERIAL declare identical members: ID, ID_PARENT, DATA and XDELETED,
		/// with PARENT and XDELETED indexes.
		/// </summary>
		internal class R_MACHINE : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		internal class R_MATERIAL : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// Declares the same members, in the same order, as R_MATERIAL_NAMES. Compared with the
		/// path name tables, it lacks FULLNAME and adds index_INFO.
		/// </summary>
		internal class R_MACHINE_NAMES : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField NAME;
			internal IDatabaseStructureField TIE;
			internal IDatabaseStructureField TIE2;
			internal IDatabaseStructureField TIE3;
			internal IDatabaseStructureIndex index_NAME;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_TIE;
			internal IDatabaseStructureIndex index_TIE2;
			internal IDatabaseStructureIndex index_TIE3;
			internal IDatabaseStructureIndex index_INFO;
		}
		internal class R_MATERIAL_NAMES : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField NAME;
			internal IDatabaseStructureField TIE;
			internal IDatabaseStructureField TIE2;
			internal IDatabaseStructureField TIE3;
			internal IDatabaseStructureIndex index_NAME;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_TIE;
			internal IDatabaseStructureIndex index_TIE2;
			internal IDatabaseStructureIndex index_TIE3;
			internal IDatabaseStructureIndex index_INFO;
		}
		internal class R_JOB : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// R_KOEFF and R_KOEFF_R both carry ID_PARENT with index_PARENT. R_KOEFF_R also adds
		/// ID_KOEFF with its own index, plus an index_UNIQUE.
		/// </summary>
		internal class R_KOEFF : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_PARENT;
		}
		internal class R_KOEFF_R : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField ID_KOEFF;
			internal IDatabaseStructureIndex index_XDELETED;
			/// <summary>
			/// This class has no field named UNIQUE, so the columns this index spans cannot be read
			/// from this declaration.
			/// </summary>
			internal IDatabaseStructureIndex index_UNIQUE;
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_KOEFF;
		}
		/// <summary>
		/// Matches R_PATH member for member, in the same order, including the helper-fields member
		/// and all thirteen indexes.
		/// </summary>
		internal class M_PATH : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ID_ACTIVE;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField ID_ROOT;
			internal IDatabaseStructureField IS_GROUP;
			internal IDatabaseStructureField TYPE_SYSTEM;
			internal IDatabaseStructureField CODE_UNIQUE;
			internal IDatabaseStructureField CODE_FORMATTED;
			internal IDatabaseStructureField CODE_SORTED;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField CODE_FORMATTED_PS;
			internal IDatabaseStructureField FLOOR;
			internal IDatabaseStructureField COGR;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField UID;
			internal IDatabaseStructureField UDATE;
			internal IDatabaseStructureField CHANGE_VERS;
			internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_ACTIVE;
			internal IDatabaseStructureIndex index_ROOT;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_SCREEN;
			internal IDatabaseStructureIndex index_UNIQUE;
			internal IDatabaseStructureIndex index_CODE_FORMATTED;
			internal IDatabaseStructureIndex index_CODE_SORTED;
			internal IDatabaseStructureIndex index_CODE_FIND;
			internal IDatabaseStructureIndex index_GROUP;
			internal IDatabaseStructureIndex index_CODE_FORMATTED_PS;
			internal IDatabaseStructureIndex index_FLOOR;
			internal IDatabaseStructureIndex index_INFO;
		}
		/// <summary>
		/// Declares the same members as R_PATH_NAMES, but FULLNAME sits between TIE and TIE2
		/// instead of after TIE3.
		/// </summary>
		internal class M_PATH_NAMES : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField NAME;
			internal IDatabaseStructureField TIE;
			internal IDatabaseStructureField FULLNAME;
			internal IDatabaseStructureField TIE2;
			internal IDatabaseStructureField TIE3;
			internal IDatabaseStructureIndex index_NAME;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_TIE;
			internal IDatabaseStructureIndex index_TIE2;
			internal IDatabaseStructureIndex index_TIE3;
		}
		internal class M_TP : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// Repeats every member of R_PATH and adds DATE_SNIP_WORD.
		/// </summary>
		internal class X_PATH : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ID_ACTIVE;
			internal IDatabaseStructureField ID_PARENT;
			internal IDatabaseStructureField ID_ROOT;
			internal IDatabaseStructureField IS_GROUP;
			internal IDatabaseStructureField TYPE_SYSTEM;
			internal IDatabaseStructureField CODE_UNIQUE;
			internal IDatabaseStructureField CODE_FORMATTED;
			internal IDatabaseStructureField CODE_SORTED;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField CODE_FORMATTED_PS;
			internal IDatabaseStructureField FLOOR;
			internal IDatabaseStructureField COGR;
			internal IDatabaseStructureField INFO;
			/// <summary>
			/// The one field that X_PATH has beyond R_PATH and M_PATH. No index is declared for it.
			/// </summary>
			internal IDatabaseStructureField DATE_SNIP_WORD;
			internal IDatabaseStructureField UID;
			internal IDatabaseStructureField UDATE;
			internal IDatabaseStructureField CHANGE_VERS;
			internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;
			internal IDatabaseStructureIndex index_PARENT;
			internal IDatabaseStructureIndex index_ACTIVE;
			internal IDatabaseStructureIndex index_ROOT;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_SCREEN;
			internal IDatabaseStructureIndex index_UNIQUE;
			internal IDatabaseStructureIndex index_CODE_FORMATTED;
			internal IDatabaseStructureIndex index_CODE_SORTED;
			internal IDatabaseStructureIndex index_CODE_FIND;
			internal IDatabaseStructureIndex index_GROUP;
			internal IDatabaseStructureIndex index_CODE_FORMATTED_PS;
			internal IDatabaseStructureIndex index_FLOOR;
			internal IDatabaseStructureIndex index_INFO;
		}
		/// <summary>
		/// Declares the same members, in the same order, as M_PATH_NAMES, including FULLNAME placed
		/// before TIE2.
		/// </summary>
		internal class X_PATH_NAMES : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField NAME;
			internal IDatabaseStructureField TIE;
			internal IDatabaseStructureField FULLNAME;
			internal IDatabaseStructureField TIE2;
			internal IDatabaseStructureField TIE3;
			internal IDatabaseStructureIndex index_NAME;
			internal IDatabaseStructureIndex index_XDELETED;
			internal IDatabaseStructureIndex index_TIE;
			internal IDatabaseStructureIndex index_TIE2;
			internal IDatabaseStructureIndex index_TIE3;
		}
		/// <summary>
		/// Same four fields and single XDELETED index as R_TP and M_TP.
		/// </summary>
		internal class X_TP : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField DATA;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// The only table whose field besides ID and XDELETED is ADDI rather than DATA or INFO. As
		/// elsewhere, only XDELETED is indexed.
		/// </summary>
		internal class X_ADDI : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField ADDI;
			internal IDatabaseStructureField XDELETED;
			internal IDatabaseStructureIndex index_XDELETED;
		}
		/// <summary>
		/// Holds four INFO fields besides ID. Like the two alteration-version tables, it has no
		/// XDELETED field and no index.
		/// </summary>
		internal class RR_ATTR : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField INFO;
			internal IDatabaseStructureField INFO2;
			internal IDatabaseStructureField INFO3;
			internal IDatabaseStructureField INFO4;
		}
		/// <summary>
		/// Lacks XDELETED like the alteration and attribute tables but, unlike them, declares an
		/// index. HVERSION, LVERSION and COMMENT are stored without one.
		/// </summary>
		internal class UPDATE_HISTORY : TableParent
		{

			internal IDatabaseStructureField ID;
			internal IDatabaseStructureField UDATE;
			internal IDatabaseStructureField COMMENT;
			internal IDatabaseStructureField HVERSION;
			internal IDatabaseStructureField LVERSION;
			/// <summary>
			/// By name pairs with the UDATE field declared above, and it is the only index in this
			/// class.
			/// </summary>
			internal IDatabaseStructureIndex index_UDATE;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IDatabaseStructure PrepareCreation(Guid id, int version)
		{
			return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbRegulations));
		}
	}
}
