/*
 * Declares the database layout as nested classes, one per table, each holding a handle for every
 * column (IDatabaseStructureField) and every index (IDatabaseStructureIndex) of that table. Every
 * table class derives from RbMainTurbo.TableParent, and its members are plain internal fields with
 * no initializer, so each one holds null until it is assigned. PrepareCreation takes a schema
 * version number and returns the IDatabaseStructure typed through the IDatabaseStructure
 * interface. Several tables repeat the same column groups, such as ID, XDELETED, ID_PARENT and
 * IS_GROUP, and the cost columns that REF_KOEFF and REF_ENDING share.
 */
using FenroTro.DaData;

namespace VellaTix.Architecture
{
  internal abstract partial class RbMainTurbo
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static IDatabaseStructure PrepareCreation(int version)
    {
      return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbMainTurbo));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected RbMainTurbo()
    {
    }

    /// <summary>
    /// Two-column table holding only ID and INFO, and unlike most tables here it declares no index
    /// handles.
    /// </summary>
    internal class RM_ALTER_VERSION : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField INFO;
    }

    /// <summary>
    /// Type table with ID, TYPE, ID_SYSTEM, XNAME and XDELETED, and three index handles;
    /// index_TYPE_U is a separate handle from index_TYPE, so the two can be set up independently.
    /// </summary>
    internal class REF_TYPE : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_SYSTEM;
      internal IDatabaseStructureField XNAME;
      internal IDatabaseStructureIndex index_TYPE;
      internal IDatabaseStructureIndex index_SYSTEM;
      internal IDatabaseStructureIndex index_TYPE_U;
    }

    /// <summary>
    /// Shares ID, TYPE, ID_SYSTEM and XDELETED with REF_TYPE and adds GRADE and ENABLE_IN. It also
    /// carries four index handles, including index_XDELETED and index_SCREEN.
    /// </summary>
    internal class REF_TYPE_SYSTEM : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField GRADE;
      internal IDatabaseStructureField ID_SYSTEM;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ENABLE_IN;
      internal IDatabaseStructureIndex index_GRADE;
      internal IDatabaseStructureIndex index_SYSTEM;
      internal IDatabaseStructureIndex index_XDELETED;
      internal IDatabaseStructureIndex index_SCREEN;
    }

    /// <summary>
    /// Its TYPE_SYSTEM column has the same name as the column in REF_ENDING. Only index_NAME and
    /// index_TYPE are declared, so no index handle exists for XDELETED.
    /// </summary>
    internal class REF_SECTION : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField TYPE_SYSTEM;
      internal IDatabaseStructureIndex index_NAME;
      internal IDatabaseStructureIndex index_TYPE;
    }

    /// <summary>
    /// The smallest named table here: ID, XDELETED and NAME, with only index_NAME.
    /// </summary>
    internal class REF_KIND : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureIndex index_NAME;
    }

    /// <summary>
    /// Tree-shaped table: ID_PARENT and IS_GROUP let rows nest under group rows. The run of columns
    /// from DIRECT_COST through M_JOB lists cost components; REF_ENDING repeats the same names from
    /// R_SALARY through M_JOB, but REF_ENDING has no DIRECT_COST.
    /// </summary>
    internal class REF_KOEFF : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField SHORTNAME;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField DIRECT_COST;
      internal IDatabaseStructureField R_SALARY;
      internal IDatabaseStructureField M_SALARY;
      internal IDatabaseStructureField MACHINE;
      internal IDatabaseStructureField MATERIAL;
      internal IDatabaseStructureField BASIC_MATERIAL;
      internal IDatabaseStructureField EQUIPMENT;
      internal IDatabaseStructureField TRANSPORT;
      internal IDatabaseStructureField R_JOB;
      internal IDatabaseStructureField M_JOB;
      internal IDatabaseStructureIndex index_NAME;
      internal IDatabaseStructureIndex index_PARENT;
      internal IDatabaseStructureIndex index_SCREEN;
      internal IDatabaseStructureIndex index_TYPE;
    }

    /// <summary>
    /// The widest table in this layout. It adds ordering columns (NPP, NPP_FROM), the amount
    /// columns SUMMA, PER and KOEFF, and a group of four FORMULA_ columns, on top of the tree
    /// columns and the per-component cost columns it shares with REF_KOEFF.
    /// </summary>
    internal class REF_ENDING : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField TYPE_SYSTEM;
      internal IDatabaseStructureField TYPE_JOB;
      internal IDatabaseStructureField SUMMA;
      internal IDatabaseStructureField PER;
      internal IDatabaseStructureField KOEFF;
      internal IDatabaseStructureField NPP;
      internal IDatabaseStructureField NPP_FROM;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField R_SALARY;
      internal IDatabaseStructureField M_SALARY;
      internal IDatabaseStructureField MACHINE;
      internal IDatabaseStructureField MATERIAL;
      internal IDatabaseStructureField BASIC_MATERIAL;
      internal IDatabaseStructureField EQUIPMENT;
      internal IDatabaseStructureField TRANSPORT;
      internal IDatabaseStructureField R_JOB;
      internal IDatabaseStructureField M_JOB;
      internal IDatabaseStructureField FORMULA_TEXT;
      /// <summary>
      /// FORMULA_RESULT_TO, FORMULA_RESULT_LEVEL and FORMULA_RESULT_ACTION sit next to FORMULA_TEXT
      /// as separate columns, so each can be indexed or read on its own; no index is declared for
      /// them here.
      /// </summary>
      internal IDatabaseStructureField FORMULA_RESULT_TO;
      internal IDatabaseStructureField FORMULA_RESULT_LEVEL;
      internal IDatabaseStructureField FORMULA_RESULT_ACTION;
      internal IDatabaseStructureIndex index_NAME;
      internal IDatabaseStructureIndex index_NPP;
      internal IDatabaseStructureIndex index_PARENT;
      internal IDatabaseStructureIndex index_SCREEN;
      internal IDatabaseStructureIndex index_TYPE;
    }

    /// <summary>
    /// Tree-shaped firm table; it declares its two index handles before the last group of columns,
    /// ShortName through AdressTheSame. Nothing in the class ties declaration order to anything, so
    /// those later columns are ordinary fields like the rest.
    /// </summary>
    internal class REF_FIRM : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField COMMENT;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ADDRESS;
      internal IDatabaseStructureField PHONE;
      internal IDatabaseStructureField CONTACT_FACE;
      internal IDatabaseStructureField BANK;
      internal IDatabaseStructureField LEADER;
      internal IDatabaseStructureField JOB;
      internal IDatabaseStructureField CAUSE;
      internal IDatabaseStructureIndex index_PARENT;
      internal IDatabaseStructureIndex index_TYPE;
      /// <summary>
      /// These column names use mixed case, unlike the upper-case names above them. Code that looks
      /// fields up by name must match this exact spelling, including CurrentAdress and
      /// AdressTheSame.
      /// </summary>
      internal IDatabaseStructureField ShortName;
      internal IDatabaseStructureField CurrentAdress;
      internal IDatabaseStructureField AllDetails;
      internal IDatabaseStructureField AdditionalData;
      internal IDatabaseStructureField SignaturePosition;
      internal IDatabaseStructureField SignatureLastName;
      internal IDatabaseStructureField OGRN;
      internal IDatabaseStructureField OKPO;
      internal IDatabaseStructureField INN;
      internal IDatabaseStructureField KPP;
      internal IDatabaseStructureField AdressTheSame;
    }

    /// <summary>
    /// Flat table with no ID_PARENT or TYPE column, and only a NAME index.
    /// </summary>
    internal class REF_STAFF : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField COMMENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureIndex index_NAME;
    }

    /// <summary>
    /// Tree-shaped document table. Besides the shared columns it adds SHORTCUT, ACTIVE_STATE,
    /// WHO_APPROVED and DOCUMENT_DATE, and it carries four index handles.
    /// </summary>
    internal class REF_DOC : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField COMMENT;
      internal IDatabaseStructureField SHORTCUT;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ACTIVE_STATE;
      internal IDatabaseStructureField WHO_APPROVED;
      internal IDatabaseStructureField DOCUMENT_DATE;
      internal IDatabaseStructureIndex index_NAME;
      internal IDatabaseStructureIndex index_PARENT;
      internal IDatabaseStructureIndex index_SCREEN;
      internal IDatabaseStructureIndex index_TYPE;
    }

    /// <summary>
    /// Same columns as REF_DOC plus FRESH_STATE, with index_FRESH in place of REF_DOC's index_TYPE,
    /// so no TYPE index handle exists here even though TYPE is a column.
    /// </summary>
    internal class REF_INFORM : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField COMMENT;
      internal IDatabaseStructureField SHORTCUT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ACTIVE_STATE;
      internal IDatabaseStructureField WHO_APPROVED;
      internal IDatabaseStructureField DOCUMENT_DATE;
      internal IDatabaseStructureField FRESH_STATE;
      internal IDatabaseStructureIndex index_NAME;
      internal IDatabaseStructureIndex index_PARENT;
      internal IDatabaseStructureIndex index_SCREEN;
      internal IDatabaseStructureIndex index_FRESH;
    }

    /// <summary>
    /// Declares exactly the members of REF_INFORM under the same names. Because the two classes
    /// share no base but TableParent, a member added to one is not present in the other.
    /// </summary>
    internal class REF_INFORM_USER : RbMainTurbo.TableParent
    {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField COMMENT;
      internal IDatabaseStructureField SHORTCUT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ACTIVE_STATE;
      internal IDatabaseStructureField WHO_APPROVED;
      internal IDatabaseStructureField DOCUMENT_DATE;
      internal IDatabaseStructureField FRESH_STATE;
      internal IDatabaseStructureIndex index_NAME;
      internal IDatabaseStructureIndex index_PARENT;
      internal IDatabaseStructureIndex index_SCREEN;
      internal IDatabaseStructureIndex index_FRESH;
    }
  }
}
