/*
 * Keeps one lazily created shared connection and runs SQL text against the codifier databases. In
 * New mode, CreateQuery opens a fresh OLE DB connection to the database chosen by table, runs the
 * definition script from GlobalConstants and then the query, closes the connection, and returns the
 * affected row count as text. Old mode uses the shared connection instead. The array overload
 * repeats an id-filtered query once for each distinct database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static CommonTypes.Environment.Enums;
using DaNetAros;
namespace Codificator13.ViewModel
{
    class DbConnectionStorage
    {
        /// <summary>
        /// New opens a separate connection on each call, while Old reuses the shared connection
        /// held by the singleton.
        /// </summary>
        internal enum ConnectionType { New, Old }
        private static DbConnectionStorage _instance = null;
        private IDbConnection dbConnection;
        /// <summary>
        /// Guards the null check and the construction in Instance, so two threads cannot build two
        /// instances.
        /// </summary>
        private static readonly object locker = new object();

        private DbConnectionStorage()
        {
            Init();
        }
        /// <summary>
        /// Creates the connection only when none exists, so repeated calls from CreateQuery keep
        /// the current one.
        /// </summary>
        private void Init()
        {
            if (dbConnection == null)
                dbConnection = DbAux.CreateInnovacionConnection(GlobalConstants.I.ServerName);
        }
        public static DbConnectionStorage Instance
        {
            get
            {
                lock (locker)
                {
                    if (_instance == null)
                        _instance = new DbConnectionStorage();
                    return _instance;
                }
            }
        }

        public void DoWithConnection(Action<IDbConnection> doWhenIsReady)
        {
            doWhenIsReady(dbConnection);
        }
        public string CreateQuery(string _query, Guid _id, Tables _table, ConnectionType _connectionType = ConnectionType.New)
        {
            string _result;
            string _connectionStringNew = "Provider=SQLOLEDB;Data Source=" + GlobalConstants.I.ServerName + ";database=" + GlobalConstants.I.DatabaseName(_table) + ";User ID=sa;Password=" + GlobalConstants.I.Secret;
            if (_connectionType == ConnectionType.New)
            {
                using (IDbConnection _cnn = DbAux.CreateConnection(_connectionStringNew))
                {
                    _cnn.ConnectionString = _connectionStringNew;
                    // Runs before the query on the same open connection, so the query sees
                    // whatever the script sets up.
                    _cnn.Open();
                    _cnn.Execute(GlobalConstants.GetDynaArosDefinition());
                    int recordsAffected = _cnn.Execute(_query).RecordsAffected;
                    _result = recordsAffected.ToString();
                }
            }

            else
            {
                Init();
                _result = dbConnection.Execute(_query).RecordsAffected.ToString();
            }
            return _result;
        }
        public string CreateQuery(string _query, Guid _id, Tables[] _table, ConnectionType _connectionType = ConnectionType.New)
        {
            string _result;
            List<string> _databaseNames = new List<string>();
            // Tables that map to the same database collapse to one entry, so three tables spread
            // over two databases run the query twice.
            foreach (var table in _table)
            {
                if(!_databaseNames.Exists(x=> x == GlobalConstants.I.DatabaseName(table)))
                    _databaseNames.Add(GlobalConstants.I.DatabaseName(table));
            }

            string _connectionStringNew = "Provider=SQLOLEDB;Data Source=" + GlobalConstants.I.ServerName + ";database=" + "Innovacion2021" + ";User ID=sa;Password=" + GlobalConstants.I.Secret;
            if (_connectionType == ConnectionType.New)
            {
                using (IDbConnection _cnn = DbAux.CreateConnection(_connectionStringNew))
                {
                    _cnn.ConnectionString = _connectionStringNew;
                    int recordsAffected = 0;
                    for (int _index = 0; _index < _databaseNames.Count; _index++)
                    {
                        _cnn.ConnectionString = "Provider=SQLOLEDB;Data Source=" + GlobalConstants.I.ServerName + ";database=" + _databaseNames[_index] + ";User ID=sa;Password=" + GlobalConstants.I.Secret;
                        // The script runs on each database, on the same open connection as the query.
                        _cnn.Open();
                        _cnn.Execute(GlobalConstants.GetDynaArosDefinition());
                        // Appends where [index] = 'id', so the query text must not already end in a
                        // WHERE clause. Because recordsAffected is overwritten on each pass, the result is the last
                        // database's count, or 0 when the array is empty.
                        recordsAffected = _cnn.Execute(_query + " where [index]" + "  = " + "'" + _id + "'" + "; ", null, 1).RecordsAffected;
                        _cnn.Close();
                    }
                    _result = recordsAffected.ToString();
                }
            }

            else
            {
                Init();
                int recordsAffected = 0;
                // The shared connection is pointed at each database in turn and then back at its
                // own, so later Old-mode queries reach the database they did before.
                string sharedConnectionString = dbConnection.ConnectionString;
                try
                {
                    for (int _index = 0; _index < _databaseNames.Count; _index++)
                    {
                        dbConnection.ConnectionString = "Provider=SQLOLEDB;Data Source=" + GlobalConstants.I.ServerName + ";database=" + _databaseNames[_index] + ";User ID=sa;Password=" + GlobalConstants.I.Secret;
                        recordsAffected = dbConnection.Execute(_query + " where [index]" + "  = " + "'" + _id + "'" + "; ").RecordsAffected;
                    }
                }
                finally
                {
                    dbConnection.ConnectionString = sharedConnectionString;
                }
                _result = recordsAffected.ToString();
            }
            return _result;
        }
    }
}
