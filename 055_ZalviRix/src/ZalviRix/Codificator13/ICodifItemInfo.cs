/*
 * Models the classifier tree as WPF tree items that raise property changes. Every node carries a
 * name, Guid, type text, validity flag and parent. A section node adds child sections, leaf items,
 * lookup by Guid and a flattened list of all records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using xArosLib.WpfControls.ComboBoxTreeView;

namespace ZalviRix.Codificator13
{
    /// <summary>
    /// Элемент дерева шифраторов
    /// </summary>
    public interface ICodifItemInfo : ITreeViewItemModel, INotifyPropertyChanged
    {
        string Name { get; set; }

        Guid Id { get; set; }

        string Type { get; set; }

        bool IsValid { get; set; }

        ICodifItemInfo Parent { get; set; }
    }

    /// <summary>
    /// Раздел дерева шифраторов
    /// </summary>
    public interface ICodifSectionInfo : ICodifItemInfo
    {
        IEnumerable<ICodifSectionInfo> SubSectionInfos { get; set; }

        IEnumerable<ICodifItemInfo> CodifItems { get; set; }

        ICodifItemInfo FindItem(Guid id);

        /// <summary>
        /// Second lookup that also takes defaultId, a Guid to use when id finds nothing.
        /// </summary>
        ICodifItemInfo FindItem(Guid id, Guid defaultId);

        IEnumerable<ICodifItemInfo> AllRecords { get; }
    }
}
