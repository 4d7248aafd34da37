// Tests of the batched SQL builders of 007_LanreNiaClasses against PostgreSQL: a batch runs when its
// row limit is reached, parents first, with the suffix after the rows; a delayed batch waits; a
// section's builder tree writes every row, the section's first.
using System;
using LanreNia.Classes;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Each database test opens its own connection through OpenWithTables, and its tables are
    /// temporary. PostgreSQL drops temporary tables when the connection closes, so every test
    /// starts with empty tables.
    /// </summary>
    public class SqlStringBuilderTests
    {
        /// <summary>A child builder with a row limit (the limit is set by subclasses).</summary>
        class LimitedSqlStringBuilder : ParentSqlStringBuilder<SqlStringBuilder>
        {
            /// <summary>
            /// The limit given here is the row count at which a batch is due to run. Builders
            /// passes 2 and DelayedBatchWaitsAtRowLimit passes 1.
            /// </summary>
            public LimitedSqlStringBuilder(SqlStringBuilder parent, int maxRowsCount) : base(parent)
            {
                MaxRowsCount = maxRowsCount;
            }
        }

        /// <summary>
        /// The connection string comes from ENTERPRISE_TEST_PG, with a localhost default.
        /// t007_child has a foreign key to t007_parent, so a child row written before its parent
        /// row would fail. The successful inserts therefore show that parents run first.
        /// </summary>
        static NpgsqlConnection OpenWithTables()
        {
            var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test");
            connection.Open();
            new NpgsqlCommand("CREATE TEMP TABLE t007_parent (id int PRIMARY KEY);" +
                              "CREATE TEMP TABLE t007_child (id int PRIMARY KEY, parent_id int NOT NULL REFERENCES t007_parent (id));", connection).ExecuteNonQuery();
            return connection;
        }

        /// <summary>
        /// count(*) is bigint in PostgreSQL, and Npgsql returns it boxed as long, hence the cast to
        /// long.
        /// </summary>
        static long Count(NpgsqlConnection connection, string table)
        {
            return (long)new NpgsqlCommand("SELECT count(*) FROM " + table, connection).ExecuteScalar();
        }

        /// <summary>
        /// Only the first row is appended bare; later rows get a leading ", ", so two rows read
        /// "(10, 1), (11, 1)". The builders keep no row count of their own, so each row added by
        /// hand must also go through IncrementRowsCount.
        /// </summary>
        static void AddRow(SqlStringBuilder builder, string row)
        {
            builder.SqlString.Append(builder.RowsCount == 0 ? row : ", " + row);
            builder.IncrementRowsCount();
        }

        /// <summary>
        /// The parent has no parent of its own (null). The child has a two-row limit and the suffix
        /// ON CONFLICT (id) DO NOTHING. Both builders write through the same connection.
        /// </summary>
        static (ParentSqlStringBuilder<SqlStringBuilder>, LimitedSqlStringBuilder) Builders(NpgsqlConnection connection)
        {
            var parent = new ParentSqlStringBuilder<SqlStringBuilder>(null);
            parent.InitStringBuilder(() => "INSERT INTO t007_parent (id) VALUES ", connection);
            var child = new LimitedSqlStringBuilder(parent, 2);
            child.InitStringBuilder(() => "INSERT INTO t007_child (id, parent_id) VALUES ", connection, () => " ON CONFLICT (id) DO NOTHING");
            return (parent, child);
        }

        /// <summary>
        /// DelayExecute is turned off so that reaching the limit runs the batch. With one child
        /// row, AskExecuteNonQuery returns 0 and writes nothing. The second row reaches the limit
        /// of 2, and the call returns 3 (1 parent row + 2 child rows). After that, RowsCount is
        /// back to 0 while TotalRowsCount keeps 2. The statement only parses with the suffix after
        /// the values list.
        /// </summary>
        [Fact]
        public void BatchRunsAtRowLimitParentsFirstWithSuffixAfterRows()
        {
            using (var connection = OpenWithTables())
            {
                var (parent, child) = Builders(connection);
                child.DelayExecute = false;
                AddRow(parent, "(1)");
                AddRow(child, "(10, 1)");
                Assert.Equal(0, child.AskExecuteNonQuery());
                Assert.Equal(0, Count(connection, "t007_parent"));

                AddRow(child, "(11, 1)");
                Assert.Equal(3, child.AskExecuteNonQuery());
                Assert.Equal(1, Count(connection, "t007_parent"));
                Assert.Equal(2, Count(connection, "t007_child"));
                Assert.Equal(0, child.RowsCount);
                Assert.Equal(2, child.TotalRowsCount);
            }
        }

        /// <summary>
        /// The section is the root of the builder tree, with PriceSqlBuilder under it and
        /// WorkersSqlBuilder under the price builder. Ids 100..298 give 199 worker rows. The forced
        /// run writes 1 section + 2 price + 199 worker rows = 202, of which 201 land in t007_child.
        /// Ids 300..499 then give 200 worker rows. The second Ask returns exactly those 200,
        /// because the forced run already emptied the section and price builders.
        /// </summary>
        [Fact]
        public void SectionWithTwoPricesWritesItsRowsWhenForcedAndAtTheRowLimitWhenAsked()
        {
            using (var connection = OpenWithTables())
            {
                var section = new SectionSqlStringBuilder(null);
                var price = section.PriceSqlBuilder;
                section.InitStringBuilder(() => "INSERT INTO t007_parent (id) VALUES ", connection);
                price.InitStringBuilder(() => "INSERT INTO t007_child (id, parent_id) VALUES ", connection);
                price.WorkersSqlBuilder.InitStringBuilder(() => "INSERT INTO t007_child (id, parent_id) VALUES ", connection);
                price.DelayExecute = false;
                AddRow(section, "(1)");
                AddRow(price, "(10, 1)");
                AddRow(price, "(11, 1)");
                for (var id = 100; id < 299; id++)
                    AddRow(price.WorkersSqlBuilder, "(" + id + ", 1)");

                Assert.Equal(0, price.AskExecuteNonQuery());
                Assert.Equal(202, price.ForceExecuteNonQueryIfHasNoParents());
                Assert.Equal(201, Count(connection, "t007_child"));

                for (var id = 300; id < 500; id++)
                    AddRow(price.WorkersSqlBuilder, "(" + id + ", 1)");
                Assert.Equal(200, price.AskExecuteNonQuery());
                // Nothing is left, and the builders never filled are not run.
                Assert.Equal(0, section.ForceExecuteNonQueryIfHasNoParents());
            }
        }

        /// <summary>
        /// No connection is given; the test only passes because the batch never runs. DelayExecute
        /// is left unset here, unlike in the first test, so one row at a limit of 1 stays pending.
        /// </summary>
        [Fact]
        public void DelayedBatchWaitsAtRowLimit()
        {
            var child = new LimitedSqlStringBuilder(null, 1);
            child.InitStringBuilder(() => "SELECT 1", null);
            child.IncrementRowsCount();

            Assert.Equal(0, child.AskExecuteNonQuery());
            Assert.Equal(1, child.RowsCount);
        }

        /// <summary>
        /// DelayExecute is not touched here. Forcing the child still writes its parent first: 1
        /// parent row + 1 child row = 2, and the foreign key holds.
        /// </summary>
        [Fact]
        public void ForcedChildRunsItsParentsFirst()
        {
            using (var connection = OpenWithTables())
            {
                var (parent, child) = Builders(connection);
                AddRow(parent, "(1)");
                AddRow(child, "(10, 1)");

                Assert.Equal(2, child.ForceExecuteNonQueryIfHasNoParents());
                Assert.Equal(1, Count(connection, "t007_child"));
            }
        }
    }
}
