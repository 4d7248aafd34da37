/*
 * Index-base connection that keeps a current ending scheme and index scheme by Guid and reports
 * their names and an index scheme's date. It also finds schemes by name and checks default schemes
 * for a region.
 */
namespace EvtaVo.Data
{
    using System;

    /// <summary>
    /// Соединение с базой индексов
    /// </summary>
    public interface IRbIndCaltabexConnectionFull : ICaltabexConnection
    {
        Guid LiEnding_ID { get; set; }

        Guid LiIndex_ID { get; set; }

        string LiEnding_NAME { get; }

        string LiIndex_NAME { get; }

        DateTime LiIndex_DATE(Guid idScheme);

        Guid LiIndex_GetIdByName(Guid id, string _name);

        void LiIndex_TestDefault(string _region);

        void LiEnding_TestDefault(string _region);

        Guid LiEnding_GetIdByName(Guid id, string _name);
    }
}
