/*
 * The program's side of the reference-book XML dialog (058): new connections to the year base
 * (MS SQL Server), whose connection string is the appSettings value "YearBase", and the bounds of
 * the update file: from the start of the server's day up to its present second. That lower bound
 * is made up (the date of the last update is kept nowhere in the repository), so the update file
 * holds only the day's changes.
 */
using System.Data.SqlClient;
using FenroTro.DaData.Engine.Enums;

namespace ArosLeader.SprView
{
    internal class SprXmlApp : xArosSprComWriteRead.App.IApp, xArosSprComWriteRead.App.IConnectionCoverMaker
    {
        public xArosSprComWriteRead.App.IConnectionCoverMaker ConnectionCover => this;

        /// <summary>Every user reaches the year base by the same setting; the flag changes nothing.</summary>
        public DaNet25f.Data.IConnectionCover CreateInstatance(int userId, bool flag) =>
            new YearCover(new SqlConnection(xArosSprComWriteRead.App.GetExtInput("YearBase")));

        public xArosSprComWriteRead.App.ArosConsts GetConsts()
        {
            using (var conn = CreateInstatance(arosCommon.Common.Settings.User.UserId, false))
                return conn.SimpleSelect("SELECT CONVERT(varchar(8), GETDATE(), 112) + ' 00:00:00', CONVERT(varchar(8), GETDATE(), 112) + ' ' + CONVERT(varchar(8), GETDATE(), 108)",
                    r => r.Read() ? new xArosSprComWriteRead.App.ArosConsts { LastUpdate = r.GetString(0), CurrentUpdate = r.GetString(1) } : null);
        }

        private class YearCover : FenroTro.DaData.ConnectionCover, DaNet25f.Data.IConnectionCover
        {
            public YearCover(SqlConnection connection) : base(connection, DatabaseType.MsSql)
            {
            }
        }
    }
}
