// 027: estimate lines built from the reference database (PostgreSQL, tables made here: materials and machines in 009's
// M_PATH / X_PATH columns) and lines mapped back to record ids.
using System;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records.Resources;
using CaltabexDatabase;
using GarteDex;
using Npgsql;
using Xunit;
using ZalviRix.CommonEnums.LineCompositionCalulations;
using static GarteDex.CaltabexCodiferReference;

namespace Enterprise.Tests
{
    /// <summary>
    /// Runs the estimate reference loaders against PostgreSQL tables that each test rebuilds in a
    /// throwaway schema t027, then checks the lines they return. Tables drops and recreates the
    /// schema, fills it through numbered parameters and points the static
    /// ReferenceConnection.ConnectionString at it, so loaders called afterwards read only these
    /// rows. That connection string is process-wide, so the field captures its value when the
    /// instance is built and Dispose puts it back. The xUnit collection keeps these tests from
    /// running in parallel with others that change the same setting.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class GarteDexReferenceTests : IDisposable
    {
        // The reference connection string the tables set, given back afterwards.
        readonly string _held = ReferenceConnection.ConnectionString;

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so every test ends
        /// by restoring the value seen when its instance was built, whatever Tables set in between.
        /// </summary>
        public void Dispose() => ReferenceConnection.ConnectionString = _held;

        /// <summary>
        /// ENTERPRISE_TEST_PG, when set, lets the same tests run against another server; otherwise
        /// the literal default is used.
        /// </summary>
        static readonly string Pg = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
            ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";

        // The columns of 009's tree tables (RbRegulationsTurbo's M_PATH / X_PATH) that the reference reads.
        const string PathColumns = "(id uuid PRIMARY KEY, id_parent uuid, is_group boolean, type int, code varchar(255), code_sorted varchar(255), " +
            "code_formatted_ps varchar(255), name varchar(255), fullname text, info text, xdeleted boolean NOT NULL DEFAULT false)";

        /// <summary>Makes the tables; the values given are the parameters @p0, @p1, ... of the SQL.</summary>
        static void Tables(string sql, params object[] values)
        {
            // This connection serves only the setup and is closed before any loader runs; the
            // loaders go through ReferenceConnection instead.
            using (var connection = new NpgsqlConnection(Pg))
            {
                connection.Open();
                // Everything goes in one command: CASCADE removes tables left by an earlier test,
                // and SET search_path makes the unqualified names in sql resolve inside t027
                // rather than the default schema.
                var command = new NpgsqlCommand("DROP SCHEMA IF EXISTS t027 CASCADE; CREATE SCHEMA t027; SET search_path TO t027; " + sql, connection);
                // Binds values[i] as @pi, so two Guids become @p0 and @p1; the order of values
                // must match the placeholders used in sql.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                command.ExecuteNonQuery();
            }
            // Set only after the tables exist; the Search Path keyword makes every later reference
            // connection resolve m_path, x_path and the other table names inside t027.
            ReferenceConnection.ConnectionString = Pg + ";Search Path=t027";
        }

        [Fact]
        public void MaterialTakesTheLiveRecordAndRentalFromTheRequestedCode()
        {
            // Only the live row's id is kept, because that row must be the one found by id at the
            // end; the deleted row gets a throwaway Guid.
            var id = Guid.NewGuid();
            // Both rows share code 1021345, but the first has xdeleted true; the live row's unit '
            // м3 ' is padded, and the assertions expect it back as 'м3'.
            Tables($@"CREATE TABLE m_path {PathColumns};
                INSERT INTO m_path (id, code, name, fullname, info, xdeleted) VALUES (@p0, '1021345', 'Бетон', 'Бетон старый', 'м3', true),
                    (@p1, '1021345', 'Бетон', 'Бетон тяжёлый', ' м3 ', false)", Guid.NewGuid(), id);

            // Both code lookups below share this one connection, which is disposed before the id
            // lookup, since that lookup is given no connection at all.
            using (var connection = new ReferenceConnection(Guid.Empty, ReferenceConnection.CachingTime.FastAction))
            {
                // A '2' in the fourth place asks for the rental variant of record 1021345; the deleted row is passed over.
                var material = (EstimateMaterial)CaltabexMaterialReference.LoadMaterialByCode("1022345", 1, connection, new EstimateLocal { PriceNotFound = 13 });
                // RentalFlag follows the requested code, while Code.Code reports the stored code,
                // so the two differ in the fourth digit.
                Assert.True(material.RentalFlag);
                Assert.Equal("1021345", material.Code.Code);
                // The record's prices are not in 009's columns: the full name, the unit and the not-found price.
                Assert.Equal(("Бетон тяжёлый", "м3", 13.0), (material.NameSaved, material.Unit, material.PriceCurrent));
                // A code the base lacks gives no line.
                Assert.Null(CaltabexMaterialReference.LoadMaterialByCode("1029999", 1, connection, new EstimateLocal()));
            }

            // Without a connection argument, the load reads through the static connection string,
            // which still points at t027 after the using block; the test expects PriceBasic to
            // take the PriceNotFound value 13 and RentalFlag to stay false.
            var other = (EstimateMaterial)CaltabexMaterialReference.LoadMaterialById(id, new EstimateLocal { PriceNotFound = 13 }, false);
            Assert.Equal(("Бетон тяжёлый", 13.0, false), (other.NameSaved, other.PriceBasic, other.RentalFlag));
        }

        [Fact]
        public void SecondMachineCodeOfATypeSystemIsLookedUpOnTheSameConnection()
        {
            // The two codes differ from the fourth digit on: 1237001 carries 7 there and 1230002
            // carries 0.
            Tables($@"CREATE TABLE x_path {PathColumns};
                INSERT INTO x_path (id, code, name, info) VALUES (@p0, '1237001', 'Кран', 'маш.-ч'), (@p1, '1230002', 'Самосвал', 'маш.-ч')",
                Guid.NewGuid(), Guid.NewGuid());

            using (var connection = new ReferenceConnection(Guid.Empty, ReferenceConnection.CachingTime.FastAction))
            {
                var crane = CaltabexMachineReference.LoadMachineByCode("1237001", 1, connection, new EstimateLocal());
                // The second lookup goes through the same connection as the first, and the test
                // expects it still to find its row.
                var truck = CaltabexMachineReference.LoadMachineByCode("1230002", 1, connection, new EstimateLocal());
                // The crane's 7 in the fourth place is expected to give RentalFlag true, and the
                // truck's 0 to give false.
                Assert.True(crane.RentalFlag);
                Assert.Equal(("Самосвал", false), (truck.NameSaved, truck.RentalFlag));
                Assert.Null(CaltabexMachineReference.LoadMachineByCode("1239999", 1, connection, new EstimateLocal()));
            }
        }

        [Fact]
        public void PriceCopiesTheRateAndPicksTheCalculatorFromTheCellParameter()
        {
            // r_path gets its own columns rather than PathColumns; its single row supplies cell
            // parameter 'МОСТ', coefficient 1.15, two prices and amount 3 for the checks below.
            Tables($@"CREATE TABLE r_path (id uuid, code text, name text, cell_param text, kz float8, priceorigb float8, priceorig float8, amount float8);
                INSERT INTO r_path VALUES ('{Guid.NewGuid()}', '01-01-001', 'Разработка грунта', 'МОСТ', 1.15, 100, 900, 3)");
            var estimate = new EstimateLocal();

            // The test expects kz to arrive as LaborCostsCoefficient and priceorig (900), not
            // priceorigb (100), as PriceCurrent.
            var price = (EstimatePrice)CaltabexPriceReference.LoadPriceByCode("01-01-001", estimate, false);
            Assert.Equal(("Разработка грунта", "01-01-001", 1.15, 900.0), (price.DescriptionSaved, price.OriginalResourcesCode, price.LaborCostsCoefficient, price.PriceCurrent));
            // The 'МОСТ' cell parameter is what this row has to select CustomByLabour.
            Assert.Equal(type_RowCalculator.CustomByLabour, price.LineCompositionType);

            // With the list overload, the test expects one line per code in order: the known code
            // carries amount 3, and the unknown 'нет' still yields a line, with an empty
            // ReferenceId, instead of being dropped.
            var prices = CaltabexPriceReference.LoadPriceByCode(new[] { "01-01-001", "нет" }, true, estimate, false).ToArray();
            Assert.Equal(3, prices[0].Amount);
            Assert.Equal(Guid.Empty, ((EstimatePrice)prices[1]).ReferenceId);
        }

        [Fact]
        public void CodificatorMissKeepsTheRequestedCodeAndIndexZeroLoadsOne()
        {
            // The codificator rows are looked up under this root id, which CreateByCode receives
            // together with the code and type system 1.
            var root = Guid.NewGuid();
            Tables($@"CREATE TABLE codificator (id uuid, id_root uuid, code text, type_system int, name text, unit text, price float8, price_current float8, ""index"" float8);
                INSERT INTO codificator VALUES ('{Guid.NewGuid()}', '{root}', '1100', 1, 'Цемент', 'т', 10, 80, 0)");
            var estimate = new EstimateLocal();

            // 1199 is not in the table, so the test expects the requested code to be kept and the
            // saved name to be prefixed with the not-defined text.
            var missing = new EstimateMaterial { NameSaved = "Цемент М400" };
            CreateByCode(root, "1199", 1).ApplayDbItem(missing, estimate);
            Assert.Equal(("1199", "Материал не определён: Цемент М400"), (missing.Code.Code, missing.NameSaved));

            // The found row has index 0; the test expects PriceCurrent from price_current (80, not
            // price 10), PriceIndex 1 instead of 0, and CostIndecesLoaded cleared.
            var indexed = new EstimateMaterial { CostIndecesLoaded = true };
            CreateByCode(root, "1100", 1).ApplayDbItem(indexed, estimate);
            Assert.Equal((80.0, false, 1.0), (indexed.PriceCurrent, indexed.CostIndecesLoaded, indexed.PriceIndex));
        }

        [Fact]
        public void CodeClassifiesMaterialAndEquipment()
        {
            // The test expects classification by leading digits: 11 is material, 32 is not, 33 is
            // neither (null), and 83 is equipment only in a longer code, since the two-character
            // '83' is not.
            Assert.True(new DbCodificatorItem { Code = "1101" }.IsMaterial());
            Assert.False(new DbCodificatorItem { Code = "3201" }.IsMaterial());
            Assert.Null(new DbCodificatorItem { Code = "3301" }.IsMaterial());
            Assert.True(new DbCodificatorItem { Code = "8301" }.IsEquipment());
            Assert.False(new DbCodificatorItem { Code = "83" }.IsEquipment());
        }

        [Fact]
        public void FindMaterialTakesTheFirstRateOfTheMeasureAndTheRentalOwnership()
        {
            // The path's rates are the items under the group 01, division 02 and style 03 of the tree.
            Guid own = Guid.NewGuid(), rented = Guid.NewGuid(), group = Guid.NewGuid(), division = Guid.NewGuid(), style = Guid.NewGuid();
            // Groups 01, 02 and 03 nest through id_parent, and three items sit under 03: 0102099
            // in кг, and two rows of 0102030 in т whose code_formatted_ps differ, 'в соб' and 'в
            // поль'.
            Tables($@"CREATE TABLE m_path {PathColumns};
                INSERT INTO m_path (id, id_parent, is_group, type, code, code_sorted, code_formatted_ps, info) VALUES
                    (@p0, NULL, true, 1, '01', '1', NULL, NULL), (@p1, @p0, true, 1, '02', '1', NULL, NULL),
                    (@p2, @p1, true, 1, '03', '1', NULL, NULL), (@p3, @p2, false, 1, '0102099', '1', 'в соб', 'кг'),
                    (@p4, @p2, false, 1, '0102030', '2', 'в соб', 'т'), (@p5, @p2, false, 1, '0102030', '3', 'в поль', 'т')",
                group, division, style, Guid.NewGuid(), own, rented);

            // The code names the path 01-02-03 and the measure т with Rental set; the test expects
            // the id of the т row marked 'в поль', not the кг item and not the 'в соб' row.
            var material = new EstimateMaterial { Code = new CostCode(CostCode.enumType.Unit_Material, "01-02-03-т") { Rental = true } };
            Assert.Equal(rented, CaltabexMaterialReference.FindMaterial(material));
        }

        [Fact]
        public void LineIndexesLoadFoundLocalLinksAndWaitForTheOthers()
        {
            // The single li_index row matches the first line's КР link, its sub-link name once
            // trimmed to 'node', and the estimate's Project_Index 2.
            Tables("CREATE TABLE li_index (name text, code text, project int, form text); INSERT INTO li_index VALUES ('КР', 'node', 2, NULL)");
            var price = new EstimatePrice();
            // A local link whose sub-link name ' node ' carries padding; the second line has an
            // empty ending with nothing to look up.
            price.InfoComplete.Expanding.Add(new ExpandingLine { Ending = new LiEnding { Expand = { LineComponentLink = "КР", SubComponentsLinkName = " node ", LocalReference = true } } });
            price.InfoComplete.Expanding.Add(new ExpandingLine { Ending = new LiEnding() });

            CaltabexPriceReference.LoadPriceLineIndexes(price, new EstimateLocal { Project_Index = 2 });
            Assert.Equal("КР", price.LineIndexes.Single().Name);
            // The line with nothing to look up is expected to be queued as the shared
            // _Li_Index.Empty instance.
            Assert.Same(_Li_Index.Empty, price.WaitedLineIndexes.Single());
        }
    }
}
