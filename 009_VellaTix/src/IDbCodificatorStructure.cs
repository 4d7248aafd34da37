/*
 * Describes the codificator database as two get-only table properties on top of
 * IDatabaseStructure; unlike the classifier structure, it has no price lists and no per-id tables.
 */
using FenroTro.DaData;

namespace VellaTix
{
    public interface IDbCodificatorStructure : IDatabaseStructure
    {

        /// <summary>
        /// Тест изменения схемы
        /// </summary>
        IDatabaseStructureTable LI_ALTER_VERSION
        {
            get;
        }

        /// <summary>
        /// Классификатор настроек
        /// </summary>
        IDatabaseStructureTable C_PATH
        {
            get;
        }

    }
}
