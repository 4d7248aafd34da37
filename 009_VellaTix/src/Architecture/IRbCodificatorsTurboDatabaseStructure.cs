/*
 * Declares the table set of the turbo codificator database, which besides C_PATH and
 * LI_ALTER_VERSION carries a second version table, LI_ALTER_VERSION_B, along with C_TP and
 * C_PATH_LIST.
 */
using System;
using FenroTro.DaData;
using VellaTix;

namespace VellaTix.Architecture
{
    public interface IRbCodificatorsTurboDatabaseStructure : IDatabaseStructure
    {
        IDatabaseStructureTable LI_ALTER_VERSION
        {
            get;
        }
        IDatabaseStructureTable LI_ALTER_VERSION_B
        {
            get;
        }
        IDatabaseStructureTable C_PATH
        {
            get;
        }
        IDatabaseStructureTable C_TP
        {
            get;
        }
        IDatabaseStructureTable C_PATH_LIST
        {
            get;
        }

    }

    /// <summary>
    /// Has no access modifier, so it is internal to the assembly, unlike the public interface
    /// above; implementers return a string built from a Guid.
    /// </summary>
    interface IRbCodificators
    {
        string GetWhereByID( Guid id );
    }
}
