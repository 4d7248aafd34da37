/*
 * Exposes a single static factory for a layer's column set, and CreateSuaColumns returns null for
 * every context and suaMode.
 */
using MellaTix.Columns;
using ElneRa.Interfaces;

namespace DraraLix.Columns
{
    /// <summary>
    /// Класс отвечает за заполнение колонок в зависимости от типа таблице
    /// </summary>
    public static class ViewColumnsCreator
    {

        /// <summary>
        /// Создать предопределенный список колонок
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <param name="suaMode">Признак необходимости учета этапов работ и отображения. 1-1 документ, 2-1 листв, 3-все документы</param>
        public static IVM_LayerColumns CreateSuaColumns(IVM_Layer context, int suaMode = 1)
        {
            // The default suaMode is 1, and no value, even outside 1 to 3, changes the null
            // result.
            return null;
        }
    }
}
