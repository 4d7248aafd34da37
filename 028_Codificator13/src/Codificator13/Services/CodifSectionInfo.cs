/*
 * Makes a catalogue section a group node whose children are its subsections followed by its items,
 * and lets every nested record below it be listed and searched by id. Both FindItem overloads
 * search AllRecords, which rebuilds a depth-first list from Children on each access. The overload
 * with a default id runs a second search when the first one finds nothing.
 */
using ZalviRix.Codificator13;

using System;
using System.Collections.Generic;
using System.Linq;

using xArosLib.WpfControls.ComboBoxTreeView;

namespace Codificator13.Services
{
    /// <summary>
    /// Информация о разделе классификатора.
    /// </summary>
    internal class CodifSectionInfo : CodifItemInfo, ICodifSectionInfo
    {
        /// <summary>
        /// Подразделы данного раздела.
        /// </summary>
        public IEnumerable<ICodifSectionInfo> SubSectionInfos { get; set; }

        /// <summary>
        ///  Элементы относящиеся к данному разделу.
        /// </summary>
        public IEnumerable<ICodifItemInfo> CodifItems { get; set; }

        /// <summary>
        /// Найти элемент классификатора по его идентификатору.
        /// </summary>
        /// <param name="id">Идентификатор элемента классификатора.</param>
        /// <returns>Элемент классификатора.</returns>
        public ICodifItemInfo FindItem(Guid id)
        {
            // Only records below this section are searched, never the section itself. The first
            // match in AllRecords order is returned, or null when no id matches.
            return AllRecords.FirstOrDefault(item => item.Id == id);
        }

        /// <summary>
        /// Найти элемент классификатора по его идентификатору.
        /// </summary>
        /// <param name="id">Идентификатор элемента классификатора.</param>
        /// <param name="defaultId">Идентификатор элемента, возвращаемого, если искомый не найден.</param>
        /// <returns>Элемент классификатора.</returns>
        public ICodifItemInfo FindItem(Guid id, Guid defaultId)
        {
            var codifItem = FindItem(id);

            if (codifItem is not null)
                return codifItem;

            // If defaultId is not in the tree either, the result is null.
            return FindItem(defaultId);
        }

        /// <summary>
        /// Все элементы классификатора.
        /// </summary>
        public IEnumerable<ICodifItemInfo> AllRecords
        {
            get
            {
                // A new list is built on every access, so each FindItem call walks the whole
                // subtree again.
                var records = new List<ICodifItemInfo>();

                foreach (var item in Children)
                {
                    records.Add(item);

                    // Each subsection is followed at once by its own nested records. For a section
                    // with subsection A holding item a1, plus item b, the list is A, a1, b.
                    if (item is ICodifSectionInfo section)
                        records.AddRange(section.AllRecords);
                }

                return records;
            }
        }

        /// <summary>
        /// Элементы классификатора.
        /// </summary>
        public IEnumerable<ICodifItemInfo> Children
        {
            // A null collection counts as empty. Subsections always come before items because of
            // the Concat order. Concat is lazy, so callers see the collections as they are at the
            // moment they enumerate.
            get { return (SubSectionInfos ?? Enumerable.Empty<ICodifItemInfo>()).Concat(CodifItems ?? Enumerable.Empty<ICodifItemInfo>()); }
        }

        /// <summary>
        /// Объект является групповым и хранит подчиненные объекты.
        /// </summary>
        public sealed override bool IsGroup => true;

        /// <summary>
        /// Получить дочерние элементы.
        /// </summary>
        /// <returns>Последовательность дочерних элементов.</returns>
        public override IEnumerable<ITreeViewItemModel> GetChildren()
        {
            // Gives the combo box the same subsections-then-items sequence that the search uses.
            return Children;
        }
    }
}
