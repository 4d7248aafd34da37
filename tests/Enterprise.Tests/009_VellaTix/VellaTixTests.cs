// 009: the product databases' tables, built from their descriptions and created on PostgreSQL.
using System;
using System.Linq;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using VellaTix;
using VellaTix.Architecture;
using VellaTix.Architecture.Agregator;
using VellaTix.Architecture.Turbo;
using Xunit;

namespace Enterprise.Tests
{
    public class VellaTixTests
    {
        /// <summary>
        /// The schema is dropped and recreated, then set as this connection's search path, so the
        /// created tables and the queries land in it.
        /// </summary>
        private static ConnectionCover OpenScratchSchema(string schema)
        {
            var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test");
            cover.Execute($"DROP SCHEMA IF EXISTS {schema} CASCADE; CREATE SCHEMA {schema}; SET search_path TO {schema}");
            return cover;
        }

        [Fact]
        public void MainTurboTablesAreCreatedAndQueried()
        {
            using (var cover = OpenScratchSchema("t009_main"))
            {
                IDatabaseStructure main = MainTurbo.PrepareCreation(1);
                cover.CreateStructure(main);

                Assert.True(cover.HasTable("S_PATH_2_COMPOSITE"));
                var link = main.FindTable("S_PATH_2_COMPOSITE");
                // Single also fails if the description has no UNIQUE index, or more than one.
                Assert.True(link.Indexes.Single(i => i.Name == "UNIQUE").Unique);
                Guid id = Guid.NewGuid();
                // Only four columns are given. The XDELETED read below comes back false, so the
                // created table supplies that value itself.
                cover.Execute($"INSERT INTO S_PATH (ID, NAME, COST_TOTAL, IS_GROUP) VALUES ('{id}', 'Смета', 12.5, true)");
                // The WHERE condition comes from another structure's table description, used only
                // to build the ID match.
                var row = cover.Query("SELECT * FROM S_PATH WHERE " + new RbCodificatorsTurbo.C_PATH().GetWhereByID(id)).Rows[0];
                // Unquoted names fold to lower case in PostgreSQL, hence the lower-case column
                // keys. 12.5 is expected back as a double.
                Assert.Equal(12.5, row["cost_total"]);
                Assert.Equal(false, row["xdeleted"]);
            }
        }

        [Fact]
        public void EveryDescribedDatabaseCreates()
        {
            // Some descriptions take a Guid besides the version; two of them get Guid.Empty.
            var structures = new IDatabaseStructure[]
            {
                Main.PrepareCreation(1), RbMain.PrepareCreation(1), RbMainTurbo.PrepareCreation(1), PrintTemplates.PrepareCreation(1),
                DevisDepot.PrepareCreation(1), DatabaseStructureCatalog.PrepareCreation(1), RbIndTurbo.PrepareCreation(1),
                RbRegulations.PrepareCreation(Guid.NewGuid(), 1), RbRegulationsTurbo.PrepareCreation(Guid.NewGuid(), 1),
                RbCodificatorsTurbo.PrepareCreation(1), DbCodificator.PrepareCreation(1, Guid.Empty),
                DbIndexByDate.PrepareCreation(1, Guid.NewGuid()), MainAgregatorArchitecture.PrepareCreation(1),
                DbClassificator.PrepareCreation(1, Guid.Empty), DbTransportation.PrepareCreation(1), DbTransportShema.PrepareCreation(1),
                RbIndexes.PrepareCreation(1), RbInd_New.PrepareCreation(1), RbCodificators.PrepareCreation(1),
            };
            // Each structure gets its own schema, t009_all0, t009_all1 and so on, so tables of the
            // same name cannot clash. A schema is dropped only after its structure was created.
            for (int i = 0; i < structures.Length; i++)
                using (var cover = OpenScratchSchema("t009_all" + i))
                {
                    cover.CreateStructure(structures[i]);
                    cover.Execute($"DROP SCHEMA t009_all{i} CASCADE");
                }
        }

        [Fact]
        public void InitializedFieldsKeepTheirTypesAndSchema()
        {
            // This check reads only the description; no database is opened.
            IDatabaseStructure register = MainAgregatorArchitecture.PrepareCreation(1);
            var path = register.FindTable("S_PATH");

            Assert.Equal("Arosbase", path.SchemaName);
            Assert.Equal(System.Data.DbType.String, path.FindField("ID").Type);
            Assert.True(path.FindField("ID").UseNoLock);
            // The single index of S_PATH covers WHO_UPDATE and then XDELETED, in that order.
            Assert.Equal(new[] { "WHO_UPDATE", "XDELETED" }, path.Indexes.Single().Fields.Select(f => f.Name));
        }

        [Fact]
        public void PricesTableIsKeptPerPriceList()
        {
            IDbClassificatorStructure classificator = DbClassificator.PrepareCreation(1, Guid.Empty);
            Guid a = Guid.NewGuid();

            // The same price list gives back the same table object. Another price list gives a
            // table with a different name.
            Assert.Same(classificator.GetPricesTable(a), classificator.GetPricesTable(a));
            Assert.NotEqual(classificator.GetPricesTable(a).Name, classificator.GetPricesTable(Guid.NewGuid()).Name);
            Assert.Equal("CsrCode", classificator.C_PATH.Indexes.Single(i => i.Name == "index_CsrCode").Fields.Single().Name);
        }
    }
}
