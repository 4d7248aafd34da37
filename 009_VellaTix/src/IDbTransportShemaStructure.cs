/*
 * Describes the transport scheme database: a version table, a list of schemes and, for each
 * scheme, its own table obtained by Guid. System is imported only for that Guid parameter.
 */
using System;
using FenroTro.DaData;

namespace VellaTix
{
    public interface IDbTransportShemaStructure : IDatabaseStructure
    {

        /// <summary>
        /// Тест изменения схемы
        /// </summary>
        IDatabaseStructureTable AlterVersion
        {
            get;
        }

        /// <summary>
        /// Перечень схем
        /// </summary>
        IDatabaseStructureTable ShemaList
        {
            get;
        }

        /// <summary>
        /// Классификатор Схемы заказов
        /// </summary>
        IDatabaseStructureTable ShemaPath( Guid id );

    }

}
