// Tests for 052_DefVedCore: the unit-text converter reads a unit with its count, and the bulk
// conversion sets aside the lines it does not know.
using System.Collections.Generic;
using DefVedCore.Enums;
using UnitConverter;
using Xunit;

namespace Enterprise.Tests
{
    public class UnitConverterTests
    {
        [Theory]
        [InlineData("100 м3", UnitType.CubicMeter, 100)]
        [InlineData("т", UnitType.Kilogram, 1000)]
        [InlineData("0,5 кВт·ч", UnitType.KilowattHour, 0.5)]
        public void ConvertsUnitTextWithItsCount(string text, UnitType type, double factor)
        {
            var unit = Converter.Default.Convert(text);
            Assert.Equal(type, unit.Type);
            Assert.Equal(factor, unit.Factor);
        }

        [Fact]
        public void BulkConversionSetsAsideUnknownLines()
        {
            List<string> skiped;
            var result = Converter.Default.Convert(new[] { "10 шт", "ведро" }, out skiped);
            Assert.Equal(UnitType.Pieces, Assert.Single(result).Value.Type);
            Assert.Equal(new[] { "ведро" }, skiped);
            Assert.Equal(UnitType.unknown, Converter.Default.Convert("ведро").Type);
        }
    }
}
