/*
 * Holds one catalogue record (name, id, type text and a validity flag) and presents it as a node
 * of a tree-style combo box. The combo box takes the value from Id, shows Name, asks the node for
 * its children and walks its Parent links upward to get the chain of ancestors. Plain records have
 * no children, while sections override the child and group members. Property change notifications
 * are added by PropertyChanged.Fody through the class attribute. IsValid, IsExpanded and
 * IsSelected all start as true.
 */
using ZalviRix.Codificator13;

using PropertyChanged;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;

using xArosLib.WpfControls.ComboBoxTreeView;

namespace Codificator13.Services
{
    /// <summary>
    /// Информация об элементе классификатора.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    internal class CodifItemInfo : ICodifItemInfo
    {
        /// <summary>
        /// Наименование элемента классификатора.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Идентификатор элемента классификатора.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Описание типа элемента классификатора.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Удовлетворяет ли элемент классификатора.
        /// </summary>
        public bool IsValid { get; set; } = true;

        /// <summary>
        /// Получить строковое предствление объекта.
        /// </summary>
        /// <returns>Строковое предствление объекта.</returns>
        public override string ToString() => Name ?? string.Empty;

        #region ITreeViewItemModel

        /// <summary>Происходит, когда меняется свойство (значение) объекта.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Наименование свойства, содержащего значения в комбобоксе
        /// </summary>
        public string SelectedValuePath => nameof(Id);

        /// <summary>
        /// Наименование свойства, значение которого отображается в комбобоксе.
        /// </summary>
        public string DisplayValuePath => nameof(Name);

        /// <summary>
        /// Объект развернут (true) или свернут (false).
        /// </summary>
        public bool IsExpanded { get; set; } = true;

        /// <summary>
        /// Объект в комбобоксе установлен в качестве выделенного.
        /// </summary>
        public bool IsSelected { get; set; } = true;

        /// <summary>
        /// Получить иерархию вверж от данного объекта до корневого (включительно).
        /// </summary>
        /// <returns>Последовательность объектов, начиная от данного и кончая коренным.</returns>
        public virtual IEnumerable<ITreeViewItemModel> GetHierarchy()
        {
            // The chain is built lazily, so the Parent links are read only when the caller
            // enumerates the result, not when this method is called.
            return GetAscendingHierarchy();
        }

        /// <summary>
        /// Получить дочерние элементы.
        /// </summary>
        /// <returns>Последовательность дочерних элементов. Для объекта, не являющегося группой, пустая.</returns>
        public virtual IEnumerable<ITreeViewItemModel> GetChildren()
        {
            // A plain record is always a leaf, and only a section overrides this along with
            // IsGroup.
            return Enumerable.Empty<ITreeViewItemModel>();
        }

        /// <summary>
        /// Объект является групповым и хранит подчиненные объекты.
        /// </summary>
        public virtual bool IsGroup => false;

        /// <summary>
        /// Родительский объект.
        /// </summary>
        public ICodifItemInfo Parent { get; set; }

        /// <summary>
        /// Последовательность объектов по иерархии начиная от данного и кончая коренным.
        /// </summary>
        /// <returns>Получить перечень объектов по иерархии.</returns>
        private IEnumerable<ITreeViewItemModel> GetAscendingHierarchy()
        {
            // The walk starts with the record itself, so the sequence is never empty. For a record
            // whose Parent is null it holds just that record.
            ICodifItemInfo item = this;

            // The loop stops after the first record whose Parent is null, which is the root and
            // the last element returned.
            while (item is not null)
            {
                yield return item;
                // Example: item c, whose parent is section B, whose parent A has no parent, gives
                // c, B, A.
                item = item.Parent;
            }
        }

        #endregion
    }
}
