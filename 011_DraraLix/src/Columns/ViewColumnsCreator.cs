/*
 * Static factories for a layer's column set: CreateColumns chooses the set by the layer's view (an
 * act's, else the main view's), CreateSuaColumns makes the SUA column set of a layer in the given mode.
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
        /// Создать список колонок по виду таблицы слоя: акт или основной вид
        /// </summary>
        /// <param name="context">Контекст</param>
        public static IVM_LayerColumns CreateColumns(IVM_Layer context)
        {
            return context.IsActView ? new CvmActViewColumns(context) : (IVM_LayerColumns)new CvmBasicAndIndexesViewColumns(context);
        }

        /// <summary>
        /// Создать предопределенный список колонок
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <param name="suaMode">Признак необходимости учета этапов работ и отображения. 1-1 документ, 2-1 листв, 3-все документы</param>
        public static IVM_LayerColumns CreateSuaColumns(IVM_Layer context, int suaMode = 1)
        {
            return new CvmSuaViewColumns(context, suaMode);
        }
    }
}
