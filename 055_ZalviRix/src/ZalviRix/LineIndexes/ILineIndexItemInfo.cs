/*
 * Models the linear index tree as WPF tree items that raise property changes. Each node has a
 * name, Guid and parent, and a section adds child sections, leaf items, lookup by Guid and a
 * flattened record list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using xArosLib.WpfControls.ComboBoxTreeView;

namespace ZalviRix.LineIndexes
{
    /// <summary>
    /// Элемент дерева линейных индексов
    /// </summary>
    public interface ILineIndexItemInfo : ITreeViewItemModel, INotifyPropertyChanged
    {
        string Name { get; set; }

        Guid Id { get; set; }

        ILineIndexItemInfo Parent { get; set; }
    }

    /// <summary>
    /// Раздел дерева линейных индексов
    /// </summary>
    public interface ILineIndexSectionInfo : ILineIndexItemInfo
    {
        IEnumerable<ILineIndexSectionInfo> SubSectionInfos { get; set; }

        IEnumerable<ILineIndexItemInfo> LineIndexItems { get; set; }

        /// <summary>
        /// Only the single-Guid lookup exists here, unlike the classifier section with its
        /// defaultId overload.
        /// </summary>
        ILineIndexItemInfo FindItem(Guid id);

        IEnumerable<ILineIndexItemInfo> AllRecords { get; }
    }
}
