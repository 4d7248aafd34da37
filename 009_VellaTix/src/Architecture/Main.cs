/*
 * Declares one layout per database table, each a nested class of Main that derives from
 * TableParent and lists its columns as IDatabaseStructureField members and its indexes as
 * IDatabaseStructureIndex members. The nested classes hold no code and do not refer to one
 * another, so nothing here fixes an order of calls. The only method, PrepareCreation, takes a
 * version number and builds the structure from the nested layouts. The layouts fall into families with repeated column sets: the
 * S_COMPOSITE, S_OBJECT and S_PATH records, link tables named with _2_ that pair two id columns,
 * three lock tables with one shared layout, user and group tables, F_PATH, and the agreement
 * tables.
 */
using FenroTro.DaData;
namespace VellaTix.Architecture
{
    //-----------------------------------------------------------------------------------------------
    internal abstract class Main
    {
    //-----------------------------------------------------------------------------------------------
    internal static IDatabaseStructure PrepareCreation(int version)
      {
      // Every version gets the same tables, built from the nested layouts.
      return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(Main));
      }
    //***********************************************************************************************
    private class ALTER_VERSION : TableParent
      {
      /// <summary>
      /// ALTER_VERSION is private, so unlike the other layouts it can be named only from inside
      /// Main; PrintTemplates declares PT_ALTER_VERSION with the same ID and INFO columns.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField INFO;
      }
    //***********************************************************************************************
    internal class S_COMPOSITE : TableParent
      {
      /// <summary>
      /// The first nine columns, ID through COST_TOTAL, open S_OBJECT and S_PATH in the same order.
      /// Nothing here shares these declarations between classes, so a change to one of these
      /// columns must be made in each of the three classes.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField LABEL;
      internal IDatabaseStructureField S_DATE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField FULLNAME;
      internal IDatabaseStructureField COST_TOTAL;
      internal IDatabaseStructureField WHEN_UPDATE;
      internal IDatabaseStructureField FONT_BOLD;
      /// <summary>
      /// S_COMPOSITE has the BY_PRICE group only with the suffixes C, A, E and O, and has no
      /// ENDINGS or VAT groups.
      /// </summary>
      internal IDatabaseStructureField BY_PRICE_C;
      internal IDatabaseStructureField BY_PRICE_A;
      internal IDatabaseStructureField BY_PRICE_E;
      internal IDatabaseStructureField BY_PRICE_O;
      }
    //***********************************************************************************************
    internal class S_OBJECT : TableParent
      {
      /// <summary>
      /// The first fifteen columns, ID through BY_PRICE_O, match S_COMPOSITE member for member and
      /// in the same order. The columns after that do not appear in S_COMPOSITE.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField LABEL;
      internal IDatabaseStructureField S_DATE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField FULLNAME;
      internal IDatabaseStructureField COST_TOTAL;
      internal IDatabaseStructureField WHEN_UPDATE;
      internal IDatabaseStructureField FONT_BOLD;
      internal IDatabaseStructureField BY_PRICE_C;
      internal IDatabaseStructureField BY_PRICE_A;
      internal IDatabaseStructureField BY_PRICE_E;
      internal IDatabaseStructureField BY_PRICE_O;
      /// <summary>
      /// BY_PRICE_U adds a fifth suffix that only S_OBJECT uses. The ENDINGS and VAT groups below
      /// repeat all five suffixes C, A, E, O and U, while S_PATH uses only four.
      /// </summary>
      internal IDatabaseStructureField BY_PRICE_U;
      internal IDatabaseStructureField OCE_READY;
      /// <summary>
      /// COMPOSITE_SECTION appears in no other layout.
      /// </summary>
      internal IDatabaseStructureField COMPOSITE_SECTION;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_C;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_A;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_E;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_O;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_U;
      internal IDatabaseStructureField BY_PRICE_VAT_C;
      internal IDatabaseStructureField BY_PRICE_VAT_A;
      internal IDatabaseStructureField BY_PRICE_VAT_E;
      internal IDatabaseStructureField BY_PRICE_VAT_O;
      internal IDatabaseStructureField BY_PRICE_VAT_U;
      }
    //***********************************************************************************************
    internal class S_PATH : TableParent
      {
      /// <summary>
      /// S_PATH shares the first nine columns with the other two record layouts. It then puts
      /// WHO_UPDATE and four COST_ columns before WHEN_UPDATE, so its column order differs from
      /// S_OBJECT from the tenth member on.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField LABEL;
      internal IDatabaseStructureField S_DATE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField FULLNAME;
      internal IDatabaseStructureField COST_TOTAL;
      internal IDatabaseStructureField WHO_UPDATE;
      internal IDatabaseStructureField COST_VAT;
      internal IDatabaseStructureField COST_SALARY;
      internal IDatabaseStructureField COST_EQUIPMENT;
      internal IDatabaseStructureField COST_JOB;
      internal IDatabaseStructureField WHEN_UPDATE;
      internal IDatabaseStructureField FONT_BOLD;
      internal IDatabaseStructureField BY_PRICE_C;
      internal IDatabaseStructureField BY_PRICE_A;
      internal IDatabaseStructureField BY_PRICE_E;
      internal IDatabaseStructureField BY_PRICE_O;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_C;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_A;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_E;
      internal IDatabaseStructureField BY_PRICE_ENDINGS_O;
      internal IDatabaseStructureField BY_PRICE_VAT_C;
      internal IDatabaseStructureField BY_PRICE_VAT_A;
      internal IDatabaseStructureField BY_PRICE_VAT_E;
      internal IDatabaseStructureField BY_PRICE_VAT_O;
      /// <summary>
      /// The BY_SECTION groups match the BY_PRICE groups one for one: plain, ENDINGS and VAT, each
      /// with the suffixes C, A, E and O. That gives twelve columns in each family, twenty-four in
      /// all.
      /// </summary>
      internal IDatabaseStructureField BY_SECTION_C;
      internal IDatabaseStructureField BY_SECTION_A;
      internal IDatabaseStructureField BY_SECTION_E;
      internal IDatabaseStructureField BY_SECTION_O;
      internal IDatabaseStructureField BY_SECTION_ENDINGS_C;
      internal IDatabaseStructureField BY_SECTION_ENDINGS_A;
      internal IDatabaseStructureField BY_SECTION_ENDINGS_E;
      internal IDatabaseStructureField BY_SECTION_ENDINGS_O;
      internal IDatabaseStructureField BY_SECTION_VAT_C;
      internal IDatabaseStructureField BY_SECTION_VAT_A;
      internal IDatabaseStructureField BY_SECTION_VAT_E;
      internal IDatabaseStructureField BY_SECTION_VAT_O;
      internal IDatabaseStructureField OCE_READY;
      internal IDatabaseStructureField TYPE;
      /// <summary>
      /// This index sits among the fields, while the link tables declare their indexes after all
      /// their columns. By its name it belongs to WHO_UPDATE. IS_CURRENT, AROSVERSION and
      /// CONVERTVERSION come after it and appear in no other layout.
      /// </summary>
      internal IDatabaseStructureIndex index_WHO_UPDATE;
      internal IDatabaseStructureField IS_CURRENT;
      internal IDatabaseStructureField AROSVERSION;
      internal IDatabaseStructureField CONVERTVERSION;
      }
    //***********************************************************************************************
    internal class S_OBJECT_2_COMPOSITE : TableParent
      {
      /// <summary>
      /// S_OBJECT_2_COMPOSITE, S_PATH_2_COMPOSITE and S_PATH_2_OBJECT follow one pattern: ID,
      /// XDELETED, two id columns for the two sides, F1, then an index named UNIQUE and index_F1.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_OBJECT;
      internal IDatabaseStructureField ID_COMPOSITE;
      internal IDatabaseStructureField F1;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_F1;
      }
    //***********************************************************************************************
    internal class S_PATH_2_COMPOSITE : TableParent
      {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      /// <summary>
      /// The first side is held in a column named ID_S, a name that S_PATH, S_OBJECT and
      /// S_COMPOSITE also carry, and not in an ID_PATH column.
      /// </summary>
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField ID_COMPOSITE;
      internal IDatabaseStructureField F1;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_F1;
      }
    //***********************************************************************************************
    internal class S_PATH_2_OBJECT : TableParent
      {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField ID_OBJECT;
      internal IDatabaseStructureField F1;
      internal IDatabaseStructureIndex UNIQUE;
      /// <summary>
      /// Of the three link tables above, only this one also declares an index for XDELETED.
      /// </summary>
      internal IDatabaseStructureIndex index_XDELETED;
      internal IDatabaseStructureIndex index_F1;
      }
    //***********************************************************************************************
    internal class S_ACT : TableParent
      {
      /// <summary>
      /// S_ACT has no IS_GROUP or FULLNAME, unlike the three record layouts. From the S_PATH cost
      /// columns it keeps COST_SALARY and COST_JOB but not COST_VAT or COST_EQUIPMENT. DD_RESTE and
      /// COMMENT appear in no other layout.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField LABEL;
      internal IDatabaseStructureField S_DATE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField WHEN_UPDATE;
      internal IDatabaseStructureField FONT_BOLD;
      internal IDatabaseStructureField DD_RESTE;
      internal IDatabaseStructureField COST_TOTAL;
      internal IDatabaseStructureField COMMENT;
      internal IDatabaseStructureField COST_SALARY;
      internal IDatabaseStructureField COST_JOB;
      }
    //***********************************************************************************************
    internal class S_PATH_LOCK : TableParent
      {
      /// <summary>
      /// S_PATH_LOCK, S_OBJECT_LOCK and S_COMPOSITE_LOCK have the same columns: ID plus machine,
      /// process, user and lock-time columns. None of them has XDELETED or an index.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField WHO_MACHINE;
      internal IDatabaseStructureField ID_PROCESS;
      internal IDatabaseStructureField WHO_USER;
      internal IDatabaseStructureField WHEN_LOCK;
      }
    //***********************************************************************************************
    internal class S_OBJECT_LOCK : TableParent
      {
      /// <summary>
      /// The columns match S_PATH_LOCK exactly, so a column change here must be made in all three
      /// lock classes.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField WHO_MACHINE;
      internal IDatabaseStructureField ID_PROCESS;
      internal IDatabaseStructureField WHO_USER;
      internal IDatabaseStructureField WHEN_LOCK;
      }
    //***********************************************************************************************
    internal class S_COMPOSITE_LOCK : TableParent
      {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField WHO_MACHINE;
      internal IDatabaseStructureField ID_PROCESS;
      internal IDatabaseStructureField WHO_USER;
      internal IDatabaseStructureField WHEN_LOCK;
      }
    //***********************************************************************************************
    internal class LOGIN_GROUPS : TableParent
      {
      /// <summary>
      /// Besides ID and NAME there are six columns named F1 through F6, and no index is declared.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField F1;
      internal IDatabaseStructureField F2;
      internal IDatabaseStructureField F3;
      internal IDatabaseStructureField F4;
      internal IDatabaseStructureField F5;
      internal IDatabaseStructureField F6;
      }
    //***********************************************************************************************
    internal class LOGIN_USERS : TableParent
      {
      /// <summary>
      /// ID_GROUP is the only column here whose name matches another table, LOGIN_GROUPS. The one
      /// index, index_WIN, is named for the WIN column.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField FIO;
      internal IDatabaseStructureField POST;
      internal IDatabaseStructureField NICK;
      internal IDatabaseStructureField PASS;
      internal IDatabaseStructureField ID_GROUP;
      internal IDatabaseStructureField WIN;
      internal IDatabaseStructureIndex index_WIN;
      }
    //***********************************************************************************************
    internal class F_PATH : TableParent
      {
      /// <summary>
      /// F_PATH is the smallest record layout: ID, XDELETED, ID_PARENT and NAME, with no index.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField NAME;
      }
    //***********************************************************************************************
    internal class AGREEMENT : TableParent
      {
      /// <summary>
      /// Here ID_PARENT comes before XDELETED. Like the S_ records it has IS_GROUP. Most later
      /// columns come in pairs whose names end in Z and P, or in ZAKAZCHIK and PODRYADCHIK, such as
      /// TELZ and TELP or IDZ and IDP, so a change to one of a pair usually means a change to its
      /// partner.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_PARENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField IS_GROUP;
      internal IDatabaseStructureField NOMER;
      internal IDatabaseStructureField DATABEGIN;
      internal IDatabaseStructureField DATAEND;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField SUMMA;
      internal IDatabaseStructureField ZAKAZCHIK;
      internal IDatabaseStructureField PODRYADCHIK;
      internal IDatabaseStructureField ISPOLZAKAZCHIK;
      internal IDatabaseStructureField ISPOLPODRYADCHIK;
      internal IDatabaseStructureField ENTRYZAKAZCHIK;
      internal IDatabaseStructureField ENTRYPODRYADCHIK;
      internal IDatabaseStructureField CAUSEZAKAZCHIK;
      internal IDatabaseStructureField CAUSEPODRYADCHIK;
      internal IDatabaseStructureField ADDRESSZAKAZCHIK;
      internal IDatabaseStructureField ADDRESSPODRYADCHIK;
      internal IDatabaseStructureField ADDRESSSTROIKA;
      internal IDatabaseStructureField WORKBEGIN;
      internal IDatabaseStructureField WORKEND;
      internal IDatabaseStructureField COVER;
      internal IDatabaseStructureField REALIZE;
      internal IDatabaseStructureField OTVETLIZOZ;
      internal IDatabaseStructureField TELZ;
      internal IDatabaseStructureField OTVETLIZOP;
      internal IDatabaseStructureField TELP;
      internal IDatabaseStructureField IDZ;
      internal IDatabaseStructureField IDP;
      internal IDatabaseStructureField CONTENT;
      internal IDatabaseStructureField SIGNED;
      internal IDatabaseStructureField JOBZ;
      internal IDatabaseStructureField JOBP;
      internal IDatabaseStructureField FNAME;
      internal IDatabaseStructureField CNAME;
      /// <summary>
      /// index_FNAME is the only index on AGREEMENT and is named for FNAME, not for ID or NOMER.
      /// </summary>
      internal IDatabaseStructureIndex index_FNAME;
      }
    //***********************************************************************************************
    internal class AGREEMENT_CALC : TableParent
      {
      /// <summary>
      /// ID_DOG is the only id column besides ID. The other columns, SUMMA through EXECUTER, all
      /// appear again in S_ACT_2_AGREEMENT2 in a different order.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_DOG;
      internal IDatabaseStructureField SUMMA;
      internal IDatabaseStructureField SUMMAFOT;
      internal IDatabaseStructureField DESCRIPTION;
      internal IDatabaseStructureField FLAG;
      internal IDatabaseStructureField DOCUMENT;
      internal IDatabaseStructureField DATACREATE;
      internal IDatabaseStructureField WORK;
      internal IDatabaseStructureField EXECUTER;
      }
    //***********************************************************************************************
    internal class S_PATH_2_AGREEMENT : TableParent
      {
      /// <summary>
      /// S_PATH_2_AGREEMENT, S_ACT_2_AGREEMENT, S_OBJECT_2_AGREEMENT and S_COMPOSITE_2_AGREEMENT
      /// are identical: ID, ID_S, ID_AGREEMENT, XDELETED, then UNIQUE and index_XDELETED. Unlike
      /// the earlier link tables, XDELETED comes after the two id columns and there is no F1 or
      /// index_F1.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField ID_AGREEMENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_XDELETED;
      }
    //***********************************************************************************************
    internal class S_ACT_2_AGREEMENT : TableParent
      {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField ID_AGREEMENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_XDELETED;
      }
    //***********************************************************************************************
    internal class S_ACT_2_AGREEMENT2 : TableParent
      {
      /// <summary>
      /// This layout joins the agreement link columns (ID_S, ID_AGREEMENT and XDELETED, with UNIQUE
      /// and index_XDELETED) to all the value columns of AGREEMENT_CALC. It adds ISPARENT, which
      /// appears in no other layout.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField DATACREATE;
      internal IDatabaseStructureField SUMMA;
      internal IDatabaseStructureField SUMMAFOT;
      internal IDatabaseStructureField DOCUMENT;
      internal IDatabaseStructureField DESCRIPTION;
      internal IDatabaseStructureField WORK;
      internal IDatabaseStructureField EXECUTER;
      internal IDatabaseStructureField ID_AGREEMENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureField FLAG;
      internal IDatabaseStructureField ISPARENT;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_XDELETED;
      }
    //***********************************************************************************************
    internal class S_OBJECT_2_AGREEMENT : TableParent
      {
      /// <summary>
      /// The columns match S_PATH_2_AGREEMENT exactly; only the class name tells the four agreement
      /// link tables apart.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField ID_AGREEMENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_XDELETED;
      }
    //***********************************************************************************************
    internal class S_COMPOSITE_2_AGREEMENT : TableParent
      {
      /// <summary>
      /// This is the same four-column, two-index link layout again, so any change to it must be
      /// made in all four agreement link classes.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField ID_S;
      internal IDatabaseStructureField ID_AGREEMENT;
      internal IDatabaseStructureField XDELETED;
      internal IDatabaseStructureIndex UNIQUE;
      internal IDatabaseStructureIndex index_XDELETED;
      }
    }
    //-----------------------------------------------------------------------------------------------
}
