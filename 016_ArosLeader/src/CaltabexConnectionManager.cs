/*
 * The program's connection manager, installed at start. Every base the program names (the main
 * base, the rate, index and regulations bases, the tables asked for by kind) lives in the program's
 * PostgreSQL database given by the connection settings (ConfiguratorSettingsList), so each is one
 * connection to that database, opened on first use and kept. An old base handed in for the
 * migration at start is wrapped as the main connection. Members the program never calls throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using ArosBackup;
using EvtaVo.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using ZalviRix;
using Tables = CommonTypes.Environment.Enums.Tables;
using static ArosLeader.CaltabexConnectionManager;

namespace ArosLeader
{
    /// <summary>
    /// Hands out the program's connections by kind. The properties for the main, rate, index and
    /// regulation bases all go through one dictionary of CaltabexConnection objects, so both the
    /// Mug and the Cover of a base come from the same cached object. Each CaltabexConnection opens
    /// its cover on the program database only when its Cover is first read. GetConnectionCover
    /// keeps a second cache of covers per table, and these are separate from the covers inside the
    /// connections. OpenMainConnectionForBackup does not use either cache: it wraps the cover it is
    /// given in a new main-kind connection.
    /// </summary>
    public class CaltabexConnectionManager : ICaltabexConnectionManager
    {
        /// <summary>
        /// Holds at most one connection per kind. Only Connection adds to it and nothing removes
        /// from it, so a connection lives as long as the manager.
        /// </summary>
        private readonly Dictionary<CaltabexConnectionType, CaltabexConnection> _connections = new Dictionary<CaltabexConnectionType, CaltabexConnection>();
        /// <summary>
        /// Holds table covers opened by GetConnectionCover. Two different tables get two separate
        /// covers on the same database, and neither is the cover held by a connection in
        /// _connections.
        /// </summary>
        private readonly Dictionary<Tables, IConnectionCover> _covers = new Dictionary<Tables, IConnectionCover>();

        /// <summary>Новое соединение с базой программы по настройкам подключения.</summary>
        internal static IConnectionCover OpenProgramDatabase()
        {
            // Each call opens a new cover. Callers that want to reuse one keep it themselves, as
            // Cover and GetConnectionCover do.
            return ConnectionCover.Open(DatabaseType.PostgreSql, PostgresqlBackupServer.ProgramConnectionString(null));
        }

        /// <summary>
        /// CallerMemberName fills in the name of the calling member, so the exception message
        /// starts with that member's name, for example "GetRbRegulationsID". The exception is
        /// returned, not thrown, so callers write throw Unused().
        /// </summary>
        internal static Exception Unused([CallerMemberName] string member = null)
        {
            return new NotSupportedException(member + ": программа это не вызывает");
        }

        /// <summary>Соединение вида type с базой программы; создаётся при первом обращении.</summary>
        private CaltabexConnection Connection(CaltabexConnectionType type)
        {
            // The first request for a kind stores a connection with no cover. Its cover opens
            // later, on the first read of Cover or Mug.
            CaltabexConnection connection;
            if (!_connections.TryGetValue(type, out connection))
                _connections[type] = connection = new CaltabexConnection(type, null);
            return connection;
        }

        /// <summary>
        /// Reading this opens the main rate base's cover the first time. After that it returns the
        /// same IDbConnection, because the connection and its cover are cached.
        /// </summary>
        public IDbConnection RbMainConnection => RbMainConnectionCaltabex.Mug;
        public IDbConnection RbIndNewConnection => RbIndNewConnectionCaltabex.Mug;
        public IConnectionCover RbMainConnectionCover => RbMainConnectionCaltabex.Cover;
        public IConnectionCover RbIndNewConnectionCover => RbIndNewConnectionCaltabex.Cover;
        /// <summary>
        /// RbMain, RbInd_New and RbInd are different keys. The same class is returned under three
        /// interfaces, but each kind has its own connection and cover.
        /// </summary>
        public ICaltabexConnection RbMainConnectionCaltabex => Connection(CaltabexConnectionType.RbMain);
        public IRbIndCaltabexConnectionLight RbIndNewConnectionCaltabex => Connection(CaltabexConnectionType.RbInd_New);
        public IDbConnection RbIndConnection => RbIndConnectionCaltabex.Mug;
        public IConnectionCover RbIndConnectionCover => RbIndConnectionCaltabex.Cover;
        public IRbIndCaltabexConnectionFull RbIndConnectionCaltabex => Connection(CaltabexConnectionType.RbInd);

        /// <summary>Кавер для таблицы вида table: создаётся при первом обращении и хранится.</summary>
        public IConnectionCover GetConnectionCover(Tables table)
        {
            // Example: a first call for some table opens a new cover and stores it. A second call
            // for that table returns the stored cover. A call for another table opens another
            // cover.
            IConnectionCover cover;
            if (!_covers.TryGetValue(table, out cover))
                _covers[table] = cover = OpenProgramDatabase();
            return cover;
        }

        /// <summary>
        /// The overload with idRoot does not share the cache above and throws for any input.
        /// </summary>
        public IConnectionCover GetConnectionCover(Tables table, Guid idRoot) { throw Unused(); }

        public IDbConnection GetRbRegulationsConnection => GetRbRegulationsConnectionCaltabex.Mug;
        public IConnectionCover GetRbRegulationsConnectionCover => GetRbRegulationsConnectionCaltabex.Cover;
        /// <summary>
        /// Regulations use their own kind, RbReg, so they get a connection apart from the rate and
        /// index bases.
        /// </summary>
        public IRbRegulationConnection GetRbRegulationsConnectionCaltabex => Connection(CaltabexConnectionType.RbReg);

        public IRbRegulationConnection CreateRbRegulationsConnection(Guid id, IConnectionCover cover) { throw Unused(); }
        public IRbRegulationConnection CreateRbRegulationsConnection(Guid id, string name, string prefix, string region) { throw Unused(); }
        public IRbRegulationConnection CreateRbRegulationsConnection(Guid id, string name, string prefix, string region, bool isNorvolix) { throw Unused(); }
        public IRbRegulationConnection OpenRbRegulationsConnection(Guid id, string name, string prefix, string region) { throw Unused(); }
        public IRbRegulationConnection OpenRbRegulationsConnectionAsOldLider(Guid id, string name, string prefix, string region, bool needAlter) { throw Unused(); }
        public bool CreateRbRegulationsDatabase(Guid key, string fileAccess, out string c) { throw Unused(); }
        public Guid GetRbRegulationsID() { throw Unused(); }
        public string GetRbRegulationsSuffix() { throw Unused(); }
        public void GetRbRegulationsList(ref Guid id, ref Dictionary<Guid, string> list) { throw Unused(); }
        public IEnumerable<Guid> GetAllRbRegulations => throw Unused();
        public bool SetRbRegulationsConnection(Guid id) { throw Unused(); }
        public IRbRegulationConnection OpenRbRegulationsSoftly(Guid id) { throw Unused(); }

        /// <summary>
        /// This is the main-kind connection from the cache. A connection made by
        /// OpenMainConnectionForBackup is a separate object and does not replace it.
        /// </summary>
        public ICaltabexConnection MainConnectionCaltabex => Connection(CaltabexConnectionType.Main);
        public IConnectionCover MainConnectionCover => MainConnectionCaltabex.Cover;
        public IDbConnection MainConnection => MainConnectionCaltabex.Mug;

        public IDbConnection OpenPrintTemplatesConnection(bool withAlter = false) { throw Unused(); }
        public IConnectionCover OpenPrintTemplatesConnectionCover(bool withAlter = false) { throw Unused(); }
        public void ClosePrintTemplatesConnection() { throw Unused(); }
        public void ResetStandartForPrintTemplatesConnection() { throw Unused(); }

        /// <summary>Старая основная база на данном кавере (перенос при старте).</summary>
        public ICaltabexConnection OpenMainConnectionForBackup(IConnectionCover cover)
        {
            // The connection is not put in _connections, so MainConnectionCaltabex keeps returning
            // its own connection. Because the cover is supplied, Connected is true at once and
            // Cover never opens the program database for this object.
            return new CaltabexConnection(CaltabexConnectionType.Main, cover);
        }
    }

    /// <summary>
    /// Соединение с одной из баз программы: кавер базы программы (открывается при первом обращении)
    /// или данный кавер.
    /// </summary>
    internal class CaltabexConnection : IRbIndCaltabexConnectionFull, IRbIndCaltabexConnectionLight, IRbRegulationConnection
    {
        /// <summary>
        /// This stays null until Cover is first read, unless a cover was given to the constructor.
        /// </summary>
        private IConnectionCover _cover;

        internal CaltabexConnection(CaltabexConnectionType type, IConnectionCover cover)
        {
            CaltabexConnectionType = type;
            _cover = cover;
        }

        /// <summary>
        /// The cover opens lazily and only once. Later reads return the stored cover.
        /// </summary>
        public IConnectionCover Cover => _cover ?? (_cover = CaltabexConnectionManager.OpenProgramDatabase());
        /// <summary>
        /// The cover must be a ConnectionCover, because this cast throws InvalidCastException for
        /// any other IConnectionCover. The same holds for Type.
        /// </summary>
        public IDbConnection Mug => ((ConnectionCover)Cover).Connection;
        /// <summary>
        /// Unlike Cover, this only checks the field, so reading it never opens a connection.
        /// </summary>
        public bool Connected => _cover != null;
        public DatabaseType Type => ((ConnectionCover)Cover).Type;
        public CaltabexConnectionType CaltabexConnectionType { get; }

        /// <summary>Файл Access старой основной базы лежит в папке программы.</summary>
        public string DirectoryForAccess => AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Only the main kind has this file path: the main database file name joined to the program
        /// folder. Every other kind throws from the Unused helper.
        /// </summary>
        public string DefaultFile2 => CaltabexConnectionType == CaltabexConnectionType.Main
            ? Path.Combine(DirectoryForAccess, EvtaVo.Overall.File.dbsMainName) : throw Unused();

        /// <summary>Таблица версий: ALTER_VERSION основной базы, LI_ALTER_VERSION остальных.</summary>
        public string TableForAlterVersion => CaltabexConnectionType == CaltabexConnectionType.Main ? "ALTER_VERSION" : "LI_ALTER_VERSION";

        /// <summary>Версия базы - наибольший ID её таблицы версий; 0, если таблицы нет или она пуста.</summary>
        public int DatabaseVersion => Cover.HasTable(TableForAlterVersion)
            ? Cover.SimpleSelect("SELECT MAX(ID) FROM " + TableForAlterVersion, r => r.Read() && !r.IsDBNull(0) ? Convert.ToInt32(r[0]) : 0) : 0;

        /// <summary>
        /// This member and the ones after it throw NotSupportedException. The message names the
        /// member, so a failure shows which one was called.
        /// </summary>
        public void Close() { throw Unused(); }
        public void CaltabexInitialize(bool background = false) { throw Unused(); }
        public string DatabaseDescriptionInGenitive => throw Unused();
        public int DatabaseVersionB => throw Unused();
        public string TableForCreationCheck => throw Unused();
        public string TableForAlterVersionB => throw Unused();
        public int StructureCreateVersion { get => throw Unused(); set => throw Unused(); }
        public string Prefix { get => throw Unused(); set => throw Unused(); }
        public IDatabaseStructure DatabaseStructure => throw Unused();
        public string Suffix => throw Unused();
        public string FullPath => throw Unused();
        public bool Indexed_OnlyExclusive { get => throw Unused(); set => throw Unused(); }
        public void CaltabexFinalize() { throw Unused(); }
        public bool Open() { throw Unused(); }
        public bool Open(string fileTemp2, bool needAlter) { throw Unused(); }
        public bool CreateFile(string file) { throw Unused(); }
        public bool CreateDatabase() { throw Unused(); }
        public bool CreateDatabase(string file) { throw Unused(); }
        public bool AlterVersion() { throw Unused(); }
        public bool AfterCreation() { throw Unused(); }
        public bool AfterCreationCommit() { throw Unused(); }
        public void DoAlterVersion(ref int curVersion) { throw Unused(); }
        public void DoAfterCreation() { throw Unused(); }
        public void DoAfterCreationCommit() { throw Unused(); }
        public void Indexed_BeforeFalse() { throw Unused(); }
        public void Indexed_AfterTrue() { throw Unused(); }
        public void VerificationIntegre() { throw Unused(); }
        public void DataArchitect_Prepare(int version) { throw Unused(); }
        public void DataArchitect_Release() { throw Unused(); }
        public MemoryStream SaveStructureCreateVersion() { throw Unused(); }
        public void ResetStructureCreateVersion(MemoryStream m) { throw Unused(); }
        public AlterVersionLocker DoAlterVersionThreading_Before() { throw Unused(); }
        public void DoAlterVersionThreading_Enter(AlterVersionLocker locker) { throw Unused(); }
        public void DoAlterVersionThreading_After(AlterVersionLocker locker) { throw Unused(); }
        public ICaltabexConnection Clone() { throw Unused(); }

        /// <summary>
        /// The index and ending members required by the rate and index interfaces throw on both get
        /// and set.
        /// </summary>
        public Guid LiEnding_ID { get => throw Unused(); set => throw Unused(); }
        public Guid LiIndex_ID { get => throw Unused(); set => throw Unused(); }
        public string LiEnding_NAME => throw Unused();
        public string LiIndex_NAME => throw Unused();
        public DateTime LiIndex_DATE(Guid idScheme) { throw Unused(); }
        public Guid LiIndex_GetIdByName(Guid id, string _name) { throw Unused(); }
        public void LiIndex_TestDefault(string _region) { throw Unused(); }
        public void LiEnding_TestDefault(string _region) { throw Unused(); }
        public Guid LiEnding_GetIdByName(Guid id, string _name) { throw Unused(); }

        /// <summary>
        /// The regulation identity members throw too, so a regulation connection from this manager
        /// has no name, region or id to read.
        /// </summary>
        public string Name { get => throw Unused(); set => throw Unused(); }
        public string Region { get => throw Unused(); set => throw Unused(); }
        public Guid Id => throw Unused();
        public bool IsNorvolixRenovation => throw Unused();
    }
}
