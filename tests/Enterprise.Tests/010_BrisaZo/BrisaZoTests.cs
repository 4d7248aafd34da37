// 010: the reference lists' rules: equality, the index tree, and the lists kept in the program's
// database (PostgreSQL on localhost).
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCommon;
using BrisaZo;
using BrisaZo.Executor;
using BrisaZo.Index;
using DaNet25f.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Every test in this collection sets the static SQLTools connection. xUnit runs a collection's
    /// tests one at a time, so no test sees another's schema.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class BrisaZoTests : IDisposable
    {
        // The connection and schema the other tests of the collection set, given back afterwards.
        private readonly (FenroTro.DaData.IConnectionCover, string) _held = (SQLTools.Connection, SQLTools.Schema);

        /// <summary>
        /// xUnit creates an instance for each test and disposes it afterwards. The previous
        /// connection and schema are therefore restored after every test.
        /// </summary>
        public void Dispose() => (SQLTools.Connection, SQLTools.Schema) = _held;

        private static ConnectionCover OpenScratchSchema(string schema, string ddl)
        {
            var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test");
            cover.Execute($"DROP SCHEMA IF EXISTS {schema} CASCADE; CREATE SCHEMA {schema}; SET search_path TO {schema}; {ddl}");
            // The list classes read through SQLTools, so the scratch schema becomes their
            // database.
            SQLTools.Connection = cover;
            SQLTools.Schema = schema;
            return cover;
        }

        [Fact]
        public void IndexRecordsAreEqualByIdOnly()
        {
            Guid id = Guid.NewGuid();
            // Equality looks at Id only, so different names still compare equal. A record with an
            // unset Id is not equal to one with a set Id.
            Assert.True(new DbIndexSchemeItem { Id = id, Name = "a" }.Equals(new DbIndexSchemeItem { Id = id, Name = "b" }));
            Assert.False(new DbIndexSchemeItem { Id = id }.Equals(new DbIndexSchemeItem { Id = Guid.NewGuid() }));
            Assert.False(new DbIndexRegionItem { Id = id }.Equals(new DbIndexRegionItem()));
        }

        [Fact]
        public void TreeKeepsEachSchemeUnderItsOwnRegion()
        {
            // Trace: region r1 holds scheme A and B, which points at A; region r2 holds C, which
            // also points at a. The tree puts only B under R1's A. Find(c, r1) is null because C
            // belongs to r2.
            Guid r1 = Guid.NewGuid(), r2 = Guid.NewGuid(), a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
            using (var cover = OpenScratchSchema("t010_tree",
                "CREATE TABLE indexregions (id uuid, idregion uuid, name text, year int, month int);" +
                "CREATE TABLE indexes (id uuid, idregion uuid, ididict uuid, idhozworkindex uuid, name text, code text, isscheme boolean);" +
                $"INSERT INTO indexregions VALUES ('{Guid.NewGuid()}', '{r1}', 'R1', 2024, 1), ('{Guid.NewGuid()}', '{r2}', 'R2', 2024, 1);" +
                $"INSERT INTO indexes VALUES ('{Guid.NewGuid()}', '{r1}', '{a}', NULL, 'A', '1', true), ('{Guid.NewGuid()}', '{r1}', '{b}', '{a}', 'B', '2', false)," +
                $" ('{Guid.NewGuid()}', '{r2}', '{c}', '{a}', 'C', '3', false)"))
            {
                // The tree is built from the schema that OpenScratchSchema made current through
                // SQLTools.
                DbIndexTreeSection root = new DbIndexesList().FillTree();

                var sectionA = (DbIndexTreeSection)((DbIndexTreeSection)root.Items.Single(i => i.Name == "R1")).Items.Single(i => i.Name == "A");
                Assert.Equal(new[] { "B" }, sectionA.Items.Select(i => i.Name));
                var leafB = sectionA.Items[0];
                Assert.False(leafB.IsGroup);
                Assert.Empty(leafB.GetChildren());
                Assert.Same(leafB, root.Find(b, r1));
                Assert.Null(root.Find(c, r1));
            }
        }

        [Fact]
        public void ExecutorIsInsertedOnceUnderItsNormalizedName()
        {
            using (OpenScratchSchema("t010_staff", "CREATE TABLE ref_staff (id uuid PRIMARY KEY, name text, xdeleted boolean)"))
            {
                // The instance is shared, so it is reloaded first to drop items read from another
                // test's schema.
                DbExecutorsList.Instance.ReloadItems();
                // Trace: the first name is trimmed and its inner spaces collapsed. The second
                // differs only in case and counts as already present, so a single row keeps the
                // first spelling.
                DbExecutorsList.InsertIfNotExists("  Иванов   И.И. ");
                DbExecutorsList.InsertIfNotExists("иванов и.и.");

                Assert.Equal(new[] { "Иванов И.И." }, DbExecutorsList.Instance.NotDeleted().Select(i => i.Name));
            }
        }

        [Fact]
        public void CounterpartsAreUpsertedAndFoundByKind()
        {
            using (OpenScratchSchema("t010_firm", "CREATE TABLE ref_firm (id uuid PRIMARY KEY, name text, inn text, kpp text, type int, xdeleted boolean)"))
            {
                var firm = new DbFirm(Guid.NewGuid(), "ООО Ромашка", "7701000000", "770101001");
                Assert.False(DbFirmList.Exist(firm.Id));

                // The second Upsert has the same Id, so it renames the firm instead of adding one.
                // Both calls mark the firm as a customer, which is why the contractor list stays
                // empty.
                DbFirmList.Upsert(firm, isCustomer: true);
                DbFirmList.Upsert(new DbFirm(firm.Id, "ООО Ромашка-2", firm.Inn, firm.Kpp), isCustomer: true);
                var contractors = new List<IСounterpart>();
                var customers = new List<IСounterpart>();
                DbFirmList.GetNames(contractors, customers);

                Assert.True(DbFirmList.Exist(firm.Inn, firm.Kpp, isCustomer: true));
                Assert.False(DbFirmList.Exist(firm.Inn, firm.Kpp, isCustomer: false));
                Assert.Empty(contractors);
                Assert.Equal("ООО Ромашка-2", customers.Single().Name);
            }
        }
    }
}
