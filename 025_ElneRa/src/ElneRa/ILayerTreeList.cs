/*
 * Lets a layer's view model query and refresh its list of estimate items: rebuilding the view,
 * enumerating rows in full or between two items, mapping an item to an integer row index and
 * moving the current row.
 */
using System;
using System.Collections.Generic;
using ArosCommon;
using ArosCore.Interfaces.Records;
using ElneRa.Interfaces;
using ArosCommon.Interfaces;
using MellaTix.DataProvider;
using MellaTix.Columns;
using ElneRa.Filter;

namespace ElneRa
{
    public interface ILayerTreeList
    {
        void RefreshView();
        IEnumerable<IVM_Item0> GetTreeListItems(IVM_Item0 start, IVM_Item0 end);
        IEnumerable<IVM_Item0> GetTreeListItems();
        void ReAddContext();
        void InvalidateAll();
        int GetIndex(IVM_Item0 item);
        /// <summary>
        /// index is a row position of the same kind that GetIndex returns.
        /// </summary>
        void SetCurrentToNearestTop(int index);
        /// <summary>
        /// skip is a set of item ids to leave out of the result.
        /// </summary>
        IVM_Item0 GetNearestVisibleItem(IVM_Item0 item, HashSet<Guid> skip);
        IVM_Item0 GetFirstVisibleItem { get; }
    }
}
