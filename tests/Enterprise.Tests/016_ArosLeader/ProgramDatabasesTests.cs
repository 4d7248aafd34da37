// 016: the start's databases. Over a new, empty database given by the connection settings, the start
// makes the program's structure and hands the database on: 010's organisations, 027's material
// line and 028's codificator tree are read through what it set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosLeader;
using BrisaZo;
using CaltabexDatabase;
using CaltabexDatabase.Postgresql;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic;
using DaNet25f.Data;
using EvroNix.Configurator;
using GarteDex;
using Npgsql;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// A new, empty database named after the test database (with a suffix), given to the start by
    /// the connection settings; afterwards what the start set in the holders is given back and the
    /// database dropped.
    /// </summary>
    internal sealed class StartedDatabase : IDisposable
    {
        private readonly NpgsqlConnectionStringBuilder _db = new NpgsqlConnectionStringBuilder(Fakes.Pg);
        private readonly string _settings = "start-" + Guid.NewGuid() + ".xml";
        // What the other tests set in the holders the start fills, given back afterwards.
        private readonly (FenroTro.DaData.IConnectionCover, string, string, string, string) _held = (SQLTools.Connection, DGSqlPClientStatic.ConnectionString,
            ReferenceConnection.ConnectionString, ConnectionCovers.ConnectionString, PostgresqlDatabase.ProductionDb);

        public StartedDatabase(string suffix)
        {
            _db.Database += suffix;
            Run("DROP DATABASE IF EXISTS " + _db.Database + " WITH (FORCE); CREATE DATABASE " + _db.Database);
            CaltabexConnectionManagerTests.UseDatabase(_settings, _db);
            ArosManagerInstaller.Install((ICaltabexConnectionManager)null, true);
        }

        public void Dispose()
        {
            ArosManagerInstaller.Install((ICaltabexConnectionManager)null, true);
            SQLTools.Connection.Dispose();
            (SQLTools.Connection, DGSqlPClientStatic.ConnectionString, ReferenceConnection.ConnectionString, ConnectionCovers.ConnectionString,
                PostgresqlDatabase.ProductionDb) = _held;
            NpgsqlConnection.ClearAllPools();
            Run("DROP DATABASE " + _db.Database + " WITH (FORCE)");
            File.Delete(ConfiguratorSettingsList.DefaultXmlPath + _settings);
        }

        private void Run(string sql)
        {
            foreach (string statement in sql.Split(';'))
                using (var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(_db.ToString()) { Database = "postgres" }.ToString()))
                {
                    connection.Open();
                    new NpgsqlCommand(statement, connection).ExecuteNonQuery();
                }
        }
    }

    [Collection("SQLTools.Connection")]
    public class ProgramDatabasesTests : IDisposable
    {
        private readonly StartedDatabase _db = new StartedDatabase("_st");

        public void Dispose()
        {
            _db.Dispose();
        }

        [Fact]
        public void StartMakesTheStructureOfANewDatabaseAndHandsItToTheParts()
        {
            ProgramDatabases.Open();

            var cover = ArosManager.Default.ConnectionManager.MainConnectionCover;
            Assert.All(new[] { "S_PATH", "S_COMPOSITE", "REF_FIRM", "REF_STAFF", "C_PATH_LIST", "REF_REGION_LIST" }, t => Assert.True(cover.HasTable(t), t));

            // 010: the organisations, written and read through SQLTools.Connection.
            DbFirmList.Upsert(new DbFirm(Guid.NewGuid(), "Ромашка", "7701000001", "770101001"), true);
            DbFirmList.Upsert(new DbFirm(Guid.NewGuid(), "Василёк", "7701000002", "770101001"), true);
            DbFirmList.Upsert(new DbFirm(Guid.NewGuid(), "Стройка", "7701000003", "770101001"), false);
            // A second start over the same database keeps its rows.
            SQLTools.Connection.Dispose();
            ProgramDatabases.Open();
            List<string> contractors = new List<string>(), customers = new List<string>();
            DbFirmList.GetNames(contractors, customers);
            Assert.Equal(new[] { "Василёк", "Ромашка" }, customers);
            Assert.Equal(new[] { "Стройка" }, contractors);

            // 028: the codificator tree, read through the connection manager the start installed.
            Guid header = Guid.NewGuid();
            cover = ArosManager.Default.ConnectionManager.MainConnectionCover;
            cover.Execute($"INSERT INTO c_path_list (id, id_parent, xdeleted, code, name, type) VALUES ('{header}', null, null, '01', 'Здания', 1)," +
                $" ('{Guid.NewGuid()}', '{header}', null, '01.1', 'Стены', 2), ('{Guid.NewGuid()}', '{header}', 1, '01.2', 'Снесённое', 2)");
            var shablon = new Shablon();
            shablon.ReloadTree();
            Assert.Equal(new[] { "Стены" }, shablon.GetTree().SubSectionInfos.Single().CodifItems.Select(x => x.Name));

            // 027: a material line from the reference tables, by the connection string the start set.
            Guid material = Guid.NewGuid();
            cover.Execute("CREATE TABLE m_path (id uuid, code text, name text, fullname text, id_unit text);" +
                "CREATE TABLE m_path_price (id_path uuid, project int, zone int, name text, id_unit text, price_base float8, price_current float8);" +
                $"INSERT INTO m_path VALUES ('{material}', '1021345', 'Бетон', 'Бетон тяжёлый', 'м3');" +
                $"INSERT INTO m_path_price VALUES ('{material}', 7, NULL, 'Бетон В15', 'м3', 500, 4000)");
            var line = (EstimateMaterial)CaltabexMaterialReference.LoadMaterialById(material, new EstimateLocal { Project_Index = 7 }, false);
            Assert.Equal(("Бетон В15", 4000.0), (line.NameSaved, line.PriceCurrent));
        }
    }
}
