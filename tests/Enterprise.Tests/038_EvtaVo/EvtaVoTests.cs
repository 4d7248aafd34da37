// Tests of the constants of 038_EvtaVo: schema names, fixed ids, dialog filters and COM ids.
// Most of them are internal, so they are read by reflection.
using System;
using System.Linq;
using System.Reflection;
using EvtaVo.Data;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Checks constants of the EvtaVo assembly, reaching its internal types by name through
    /// reflection.
    /// </summary>
    public class EvtaVoTests
    {
        static readonly Assembly EvtaVo = typeof(DatabaseContent).Assembly;

        /// <summary>
        /// GetType with throwOnError true fails the test if a type is renamed. Nested types are
        /// written Outer+Inner, and both public and non-public statics count.
        /// </summary>
        static FieldInfo[] Consts(string type) =>
            EvtaVo.GetType(type, true).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>
        /// Single fails unless exactly one field has the name; the value is then cast to string.
        /// </summary>
        static string Value(string type, string name) => (string)Consts(type).Single(f => f.Name == name).GetValue(null);

        [Theory]
        [InlineData("EvtaVo.Data.DatabaseContent+Indexes")]
        [InlineData("EvtaVo.Data.DatabaseContent+Foreign_Keys")]
        public void Index_and_key_names_are_unique(string type)
        {
            var values = Consts(type).Select(f => f.GetValue(null)).ToList();

            // Equal counts before and after Distinct mean that no two constants share a value.
            Assert.Equal(values.Count, values.Distinct().Count());
        }

        [Fact]
        public void Codificator_filter_pairs_its_description_with_its_patterns()
        {
            // A file dialog filter alternates descriptions and patterns, so splitting on | gives
            // the description, its patterns, then the all-files pair.
            var parts = Value("EvtaVo.Overall.File", "AnlFilterI").Split('|');

            Assert.Equal(new[] { Value("EvtaVo.Overall.File", "AnlDescriptionI"), "*.aml;*.anl", "Все файлы (*.*)", "*.*" }, parts);
        }

        [Fact]
        public void Public_price_type_ids_are_distinct()
        {
            // Only the public statics of RefTypeSystem are compared.
            var ids = typeof(DatabaseContent.HardValues.RefTypeSystem).GetFields(BindingFlags.Static | BindingFlags.Public).Select(f => f.GetValue(null)).ToList();

            Assert.Equal(ids.Count, ids.Distinct().Count());
        }

        [Fact]
        public void Com_class_and_interface_ids_parse_as_guids()
        {
            // Every constant whose name does not start with dll must be Guid text. The Guid
            // constructor throws on anything else, and Assert.All reports each failure.
            Assert.All(Consts("EvtaVo.Overall.ComAndDllNames").Where(f => !f.Name.StartsWith("dll")), f => new Guid((string)f.GetValue(null)));
        }
    }
}
