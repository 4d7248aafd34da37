/*
 * Bundles a database connection, table and column names, a Tables value and the owning undo/redo
 * control into one settable set.
 */
using System.Data;
using static CommonTypes.Environment.Enums;
namespace ZalviRix
{
    public interface IxCaltabexKa_aTable
    {
        System.Data.IDbConnection Conn { get; set; }
        string NameTable { get; set; }
        string NameColumn { get; set; }
        Tables EnumTable { get; set; }
        ZalviRix.IxCaltabexUndoRedoControl IdForm { get; set; }
    }
}
