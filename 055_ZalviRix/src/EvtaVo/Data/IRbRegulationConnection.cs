/*
 * Regulations-base connection that adds a settable name and region, a get-only Guid and a
 * read-only IsNorvolixRenovation flag.
 */
namespace EvtaVo.Data
{
    using System;

    /// <summary>
    /// Соединение с базой нормативов
    /// </summary>
    public interface IRbRegulationConnection : ICaltabexConnection
    {
        string Name { get; set; }

        string Region { get; set; }

        Guid Id { get; }

        bool IsNorvolixRenovation { get; }
    }
}
