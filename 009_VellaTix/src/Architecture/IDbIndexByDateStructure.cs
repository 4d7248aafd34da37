/*
 * Declares the date-indexed database structure as two get-only table properties; it sits in the
 * Architecture namespace and imports VellaTix alongside it.
 */
using FenroTro.DaData;
using VellaTix;


namespace VellaTix.Architecture
{
    public interface IDbIndexByDateStructure : IDatabaseStructure
    {
        IDatabaseStructureTable LI_INDEX_ITEM_2
        {
            get;
        }
        IDatabaseStructureTable LI_INDEX_CODE_2
        {
            get;
        }
    }

}
