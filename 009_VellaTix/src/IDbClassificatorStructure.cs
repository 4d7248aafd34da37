/*
 * Exposes the classifier database's tables as get-only properties on top of IDatabaseStructure.
 * The fixed tables are single properties, while price tables are fetched per price list through a
 * Guid, so one structure can describe any number of lists.
 */
using System;
using FenroTro.DaData;

namespace VellaTix
{
    public interface IDbClassificatorStructure : IDatabaseStructure
    {

        /// <summary>
        /// Тест изменения схемы
        /// </summary>
        IDatabaseStructureTable LI_ALTER_VERSION
        {
            get;
        }

        /// <summary>
        /// Классификатор размерных групп и файлов
        /// </summary>
        IDatabaseStructureTable C_PATH
        {
            get;
        }

        /// <summary>
        /// Список прайс листов
        /// </summary>
        IDatabaseStructureTable PriceList
        {
            get;
        }

        /// <summary>
        /// Получить минипрайс лист
        /// </summary>
        /// <param name="id">Идентификатор прай-листа</param>
        /// <returns>Таблица</returns>
        IDatabaseStructureTable GetPricesTable(Guid id);
    }
}
