/*
 * Declares the print-template table layouts as nested TableParent classes of PrintTemplates, on
 * the same pattern as Main: columns are IDatabaseStructureField members and no index is declared.
 * PrepareCreation builds the structure from them for any version.
 */
using FenroTro.DaData;
namespace VellaTix.Architecture
{
    //-----------------------------------------------------------------------------------------------
    internal abstract class PrintTemplates
    {
    //-----------------------------------------------------------------------------------------------
    internal static IDatabaseStructure PrepareCreation(int version)
      {
      // As in Main, every version gets the same tables.
      return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(PrintTemplates));
      }
    //***********************************************************************************************
    private class PT_ALTER_VERSION : TableParent
      {
      /// <summary>
      /// This private layout has the same ID and INFO columns as ALTER_VERSION in Main, and only
      /// PrintTemplates can name it.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField INFO;
      }
    //***********************************************************************************************
    internal class PT_LIST : TableParent
      {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField TYPE;
      }
    //***********************************************************************************************
    internal class PT_ITEMS : TableParent
      {
      internal IDatabaseStructureField ID;
      /// <summary>
      /// ID_LIST is the only column in this file whose name matches another layout, PT_LIST.
      /// PT_ITEMS and PT_LIST both have a TYPE column.
      /// </summary>
      internal IDatabaseStructureField ID_LIST;
      internal IDatabaseStructureField PART1;
      internal IDatabaseStructureField TYPE;
      }
    //***********************************************************************************************
    internal class PT_DICTIONARY : TableParent
      {
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField NAME;
      }
    //***********************************************************************************************
    internal class TMP_NAME : TableParent
      {
      /// <summary>
      /// TMP_NAME is the only layout in either file without an ID column; its single column is
      /// NAME.
      /// </summary>
      internal IDatabaseStructureField NAME;
      }
    //***********************************************************************************************
    internal class PT_IDENTIFIERS : TableParent
      {
      /// <summary>
      /// This layout has all of PT_LIST's columns in a different order, ID, TYPE, NAME, and adds
      /// DESCRIPTION.
      /// </summary>
      internal IDatabaseStructureField ID;
      internal IDatabaseStructureField TYPE;
      internal IDatabaseStructureField NAME;
      internal IDatabaseStructureField DESCRIPTION;
      }
    }//---------------------------------------------------------------------------------------------
}
