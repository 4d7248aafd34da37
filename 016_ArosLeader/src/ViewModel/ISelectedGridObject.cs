/*
 * The row selected in a hosted grid control: its id, its parent's id, the data row under it and
 * its cells by composite estimate column.
 */
using System.Data;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;

namespace ArosLeader.ViewModel
{
    public interface ISelectedGridObject
    {
        int ROW_ID { get; }
        int ParentID { get; }
        DataRow GridRow { get; }

        IGridDataCell GetDataCell(EnumCompositeEstimate column);
    }
}
