// 024: old estimates read from their database (PostgreSQL standing in for the .mdb, tables made here): the conversion of every
// estimate and the staff and line-ending lookups an estimate makes while it is written.
using System;
using System.Linq;
using DaNetCaltabex;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using LanreMex.ConverterFromCaltabexW;
using Xunit;

namespace Enterprise.Tests
{
    public class LanreMexConverterTests
    {
        static ConnectionCover Source(string sql)
        {
            var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test");
            cover.Execute("DROP SCHEMA IF EXISTS t024 CASCADE; CREATE SCHEMA t024; SET search_path TO t024; " +
                "CREATE TABLE estimate_folder (id uuid, folder int); " + sql);
            return cover;
        }

        [Fact]
        public void ConvertAllTakesEveryEstimateWithItsLineEndings()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            using (var cover = Source($@"CREATE TABLE estimate (id int, recid uuid, name text, numord text);
                CREATE TABLE natryad (futureparent int, fln int, per real, num1 real, num2 int, type2 text);
                INSERT INTO estimate VALUES (1, '{first}', 'Смета 1', '1'), (2, '{second}', 'Смета 2', '2');
                INSERT INTO natryad VALUES (2, 7, 12.5, 1.1, 3, 'НР')"))
            {
                var processor = new EstimateFromMdbProcessor(cover, "old.mdb", Guid.NewGuid());
                processor.ConvertAll(null);
                Assert.Equal(new[] { first, second }, processor.LoadGuids);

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
                Assert.Equal(("Монтажник", "Р"), (connector.StaffFromId(5), connector.RefTypeFromId(5)));
                Assert.Equal("", connector.StaffFromId(6));
            }
        }
    }
}
