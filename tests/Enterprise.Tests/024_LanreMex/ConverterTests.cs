// 024: old estimates read from their database (PostgreSQL standing in for the .mdb, tables made here) and written
// into the program's estimate list (S_PATH, as 009 describes it) through the import queue's task: the
// conversion of every estimate and the staff and line-ending lookups an estimate makes while it is written.
using System;
using System.Linq;
using CaltabexDatabase.Postgresql;
using DaNetCaltabex;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using LanreMex.ConverterFromCaltabexW;
using VellaTix.Architecture.Turbo;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class LanreMexConverterTests : IDisposable
    {
        /// <summary>
        /// ProductionDb is static. xUnit creates an instance of this class for each test and
        /// disposes it afterwards, so each test's change is undone by Dispose.
        /// </summary>
        private readonly string _held = PostgresqlDatabase.ProductionDb;

        public void Dispose() => PostgresqlDatabase.ProductionDb = _held;

        /// <summary>
        /// Each call drops and recreates schema t024 and sets search_path so the given tables land
        /// in it. It then adds estimate_folder and the structure from MainTurbo.PrepareCreation,
        /// and points ProductionDb at the same schema.
        /// </summary>
        static ConnectionCover Source(string sql)
        {
            // The ENTERPRISE_TEST_PG environment variable overrides the default connection string.
            string database = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";
            var cover = ConnectionCover.Open(DatabaseType.PostgreSql, database);
            cover.Execute("DROP SCHEMA IF EXISTS t024 CASCADE; CREATE SCHEMA t024; SET search_path TO t024; " +
                "CREATE TABLE estimate_folder (id uuid, folder int); " + sql);
            cover.CreateStructure(MainTurbo.PrepareCreation(1));
            // Connections opened later from ProductionDb find the same t024 tables.
            PostgresqlDatabase.ProductionDb = database + ";Search Path=t024";
            return cover;
        }

        [Fact]
        public async System.Threading.Tasks.Task OldEstimatesGoIntoTheEstimateListThroughTheImportTask()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid(), folder = Guid.NewGuid();
            // The second estimate's name gets 300 exclamation marks appended.
            using (var cover = Source($@"CREATE TABLE estimate (id int, recid uuid, name text, numord text);
                CREATE TABLE natryad (futureparent int, fln int, per real, num1 real, num2 int, type2 text);
                INSERT INTO estimate VALUES (1, '{first}', 'Смета А', '1'), (2, '{Guid.NewGuid()}', 'Смета Б' || repeat('!', 300), '2'), (3, '{second}', 'Смета В', '3')"))
            {
                // The import runs twice, yet the final query finds two rows, so a second run does
                // not duplicate what the first wrote.
                for (int run = 0; run < 2; run++)
                {
                    // The factory ignores the file name it is given and opens ProductionDb.
                    var task = OldEstimateImport.Create("old.mdb", folder, file => ConnectionCover.Open(DatabaseType.PostgreSql, PostgresqlDatabase.ProductionDb));
                    // The task's result is the id of the first estimate.
                    Assert.Equal(first, await task.ImportTask);
                    Assert.Equal(66, task.Progress);
                    // Description names Смета Б, and Смета Б is not among the rows written to
                    // s_path.
                    Assert.Contains("Смета Б", task.Description);
                }

                // id_s holds the target folder, and fullname is numord, a space and the name, for
                // example "1 Смета А".
                var rows = cover.Query("SELECT id, id_s, name, fullname FROM s_path ORDER BY name").Rows.Cast<System.Data.DataRow>()
                    .Select(r => ((Guid)r[0], (Guid)r[1], (string)r[2], (string)r[3])).ToArray();
                Assert.Equal(new[] { (first, folder, "Смета А", "1 Смета А"), (second, folder, "Смета В", "3 Смета В") }, rows);
            }
        }

        [Fact]
        public void ConvertAllTakesEveryEstimateWithItsLineEndings()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            // The third estimate has a NULL recid.
            using (var cover = Source($@"CREATE TABLE estimate (id int, recid uuid, name text, numord text);
                CREATE TABLE natryad (futureparent int, fln int, per real, num1 real, num2 int, type2 text);
                INSERT INTO estimate VALUES (1, '{first}', 'Смета 1', '1'), (2, '{second}', 'Смета 2', '2'), (3, NULL, 'Без записи', '3');
                INSERT INTO natryad VALUES (2, 7, 12.5, 1.1, 3, 'НР')"))
            {
                var processor = new EstimateFromMdbProcessor(cover, "old.mdb", Guid.NewGuid());
                processor.ConvertAll(null);
                // LoadGuids lists only the two estimates that have a recid, in id order, and
                // s_path holds two rows.
                Assert.Equal(new[] { first, second }, processor.LoadGuids);
                Assert.Equal(2L, cover.Query("SELECT count(*) FROM s_path").Rows[0][0]);

                // Line endings are read through the interface for estimate id 2. Tracing the row:
                // fln 7 goes to Name, num2 3 to EndingType, per 12.5 to Percent, num1 1.1 to Koeff
                // and type2 to Type2.
                var ending = ((ICaltabex2000Connector)processor).GetLineEndings(2).Single();
                Assert.Equal((7, 3, 12.5f, 1.1f, "НР"), (ending.Name, ending.EndingType, ending.Percent, ending.Koeff, ending.Type2));
            }
        }

        [Fact]
        public void StaffIsLookedUpInTheSourceAndAMissIsEmpty()
        {
            using (var cover = Source(@"CREATE TABLE staff (id int, ""use"" text, u1 text); INSERT INTO staff VALUES (5, 'Монтажник', 'Р')"))
            {
                ICaltabex2000Connector connector = new EstimateFromMdbProcessor(cover, "old.mdb", Guid.Empty);
                // For id 5, StaffFromId returns the use column and RefTypeFromId returns u1.
                Assert.Equal(("Монтажник", "Р"), (connector.StaffFromId(5), connector.RefTypeFromId(5)));
                // An id with no row gives an empty string.
                Assert.Equal("", connector.StaffFromId(6));
            }
        }
    }
}
