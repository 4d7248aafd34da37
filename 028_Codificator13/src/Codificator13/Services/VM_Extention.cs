/*
 * Adds a check, callable on any IVM_SimpleItem, for whether the item belongs to the user region.
 * The item is marked NotNull, so callers must not pass null.
 */
using System;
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
            // The user region is the one of REF_REGION_LIST with the fixed id that QueryNeedRegions
            // puts first.
            for (IVM_SimpleItem item = _vm; item != null; item = item.Parent)
                if (item.Type == EnumItemType.itRegion)
                    return item.ID == UserRegion;
            return false;
        }

        private static readonly Guid UserRegion = new Guid("00000001-0000-0000-0000-000000000000");
    }
}
