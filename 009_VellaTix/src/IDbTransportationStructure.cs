/*
 * Describes the transportation database: a version table and a list of transportations, plus path
 * and cost tables that are each looked up per transportation by a Guid id.
 */
using System;
using FenroTro.DaData;

namespace VellaTix
{
    public interface IDbTransportationStructure : IDatabaseStructure
    {

        /// <summary>
        /// Тест изменения схемы
        /// </summary>
        IDatabaseStructureTable AlterVersion
        {
            get;
        }

        IDatabaseStructureTable TransportationList
        {
            get;
        }

        IDatabaseStructureTable TransportationPath( Guid id );

        IDatabaseStructureTable TransportationCost( Guid id );
    }
}
