/*
 * Classifier database connection that reports whether the database is new and exposes the
 * CPathTable text.
 */

namespace EvtaVo.Data
{
    /// <summary>
    /// Интерфейс для работы с коннекшном котоырй работает с шифраторами
    /// </summary>
    public interface IDbCodificatorConnection : ICaltabexConnection
    {
        /// <summary>
        /// Флаг обозначающий то, что база данный новая 
        /// </summary>
        bool IsNewCodificator { get;}

        string CPathTable { get; }
    }
}
