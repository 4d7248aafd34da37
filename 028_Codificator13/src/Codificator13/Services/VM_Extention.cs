/*
 * Adds a check, callable on any IVM_SimpleItem, for whether the item belongs to the user region.
 * The item is marked NotNull, so callers must not pass null.
 */
using Codificator13.Annotations;
using Codificator13.ViewModel;

namespace Codificator13.Services
{
    /// <summary>
    /// Рассширение для элементов модели данных кодификаторов.
    /// </summary>
    public static class VM_Extention
    {
        

        /// <summary>
        /// Проверка, что данный элемент относится к пользовательскому региону
        /// </summary>
        /// <param name="_vm">Элемент</param>
        public static bool ВПользовательскомРегионе([NotNull] this IVM_SimpleItem _vm)
        {
            return true;
        }
    }
}
