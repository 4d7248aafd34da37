using System.Windows;
using Codificator13.ViewModel;

namespace Codificator13.Services
{
    /// <summary>
    /// Работа с иерархией\деревом загруженных элементов.
    /// </summary>
    public class HierarchyHelper
    {
        /// <summary>
        /// Обработка выбора элемента в дереве
        /// </summary>
        /// <param name="_item">Выбранный элемент</param>
        public static void SetSelectedItem(IVM_SimpleItem _item)
        {
            // The root shows the item as its selection; a group is loaded when first chosen.
            _item.Root.SelectedItem = _item;
            (_item as IVM_SimpleGroup)?.JustLoad();
        }

        
    }
}
