// Tests for the estimate-code predicates of 055_ZalviRix: EstimateConsts, Estimate2, the N4 print
// forms and NorvolixTools.mConvert.StrToDouble.
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Every assertion here pairs a true case with a nearby false case, so a predicate that widens
    /// or narrows its range trips at least one of them.
    /// </summary>
    public class EstimateCodeTests
    {
        [Fact]
        public void ResourcePredicatesSplitBasicAuxiliaryAndOtherCodes()
        {
            // Basic-resource predicates accept the machine and equipment codes but reject the
            // auxiliary material code, which only IsAuxResource-style checks take.
            Assert.True(EstimateConsts.IsBasMachine(EstimateConsts.BasMachineIn));
            Assert.False(EstimateConsts.IsBasMachine(EstimateConsts.BasMaterialOut));
            Assert.True(EstimateConsts.IsBasResource(EstimateConsts.BasEquipmentOut));
            Assert.False(EstimateConsts.IsBasResource(EstimateConsts.AuxMaterial));
            Assert.True(EstimateConsts.IsAuxResource(EstimateConsts.AuxEquipment));
            // Job counts as a resource under IsAnyResource, but Price and Section do not.
            Assert.True(EstimateConsts.IsAnyResource(EstimateConsts.Job));
            Assert.False(EstimateConsts.IsAnyResource(EstimateConsts.Price));
            Assert.False(EstimateConsts.IsAnyResource(EstimateConsts.Section));
        }

        [Fact]
        public void LinePredicatesFollowTheLevels()
        {
            // The Out variant of a basic material is a line while the In variant is not;
            // isLineLetterR is the check that takes the In variant.
            Assert.True(EstimateConsts.isLine(EstimateConsts.BasMaterialOut));
            Assert.False(EstimateConsts.isLine(EstimateConsts.BasMaterialIn));
            Assert.True(EstimateConsts.isLineLetterR(EstimateConsts.BasMaterialIn));
            Assert.False(EstimateConsts.isLineLetterR(EstimateConsts.Price));
            // isCost accepts Price but not its KoeffH_ coefficient, while IsPriceOrEqual does
            // accept the KoeffD_ coefficient of the price.
            Assert.True(EstimateConsts.isCost(EstimateConsts.Price));
            Assert.False(EstimateConsts.isCost(EstimateConsts.KoeffH_Price));
            Assert.True(EstimateConsts.IsPriceOrEqual(EstimateConsts.KoeffD_Price));
            Assert.False(EstimateConsts.IsPriceOrEqual(EstimateConsts.AuxMachine));
            // IsPriceOrUnder reaches down to resources such as AuxMachine but not up to the
            // section coefficient.
            Assert.True(EstimateConsts.IsPriceOrUnder(EstimateConsts.AuxMachine));
            Assert.False(EstimateConsts.IsPriceOrUnder(EstimateConsts.KoeffH_Section));
        }

        [Fact]
        public void EndingAndSumPredicates()
        {
            // Ending_Price is an ending but not a classic one, whereas Ending_Estimate is both.
            Assert.True(EstimateConsts.isEnding(EstimateConsts.Ending_Price));
            Assert.False(EstimateConsts.isEndingClassic(EstimateConsts.Ending_Price));
            Assert.True(EstimateConsts.isEndingClassic(EstimateConsts.Ending_Estimate));
            Assert.True(EstimateConsts.isSum(EstimateConsts.Section_Sum));
            Assert.False(EstimateConsts.isSum(EstimateConsts.Ending_Section));
            // A raw byte value is accepted here, while the ITOGO ending type must not count as
            // commentary.
            Assert.True(Estimate2.IsEndingCommentary((byte)21));
            Assert.False(Estimate2.IsEndingCommentary(Estimate2.ArosEndingType.ITOGO));
        }

        [Fact]
        public void InButtonTestsOneFlag()
        {
            // The pair behaves like a bit test: 5 is binary 101, which holds the 4 bit but not the
            // 2 bit.
            Assert.True(EstimateConsts.InButton(5, 4));
            Assert.False(EstimateConsts.InButton(5, 2));
        }

        [Fact]
        public void N4FormsAreTold()
        {
            // IsN4 is narrower than IsAnyN4: the standard N4 form id fails IsN4, and the N2 id
            // fails both.
            Assert.True(Print.Standart.IsAnyN4(Print.Standart.idSuaN4));
            Assert.False(Print.Standart.IsN4(Print.Standart.idN4Standart));
            Assert.False(Print.Standart.IsAnyN4(Print.Standart.idN2));
        }

        [Fact]
        public void StrToDoubleTakesCommaOrPoint()
        {
            // Comma and point both parse as the decimal separator, a leading space is tolerated,
            // and unparsable text yields 0 instead of throwing.
            Assert.Equal(1.5, NorvolixTools.mConvert.StrToDouble("1,5"));
            Assert.Equal(2.25, NorvolixTools.mConvert.StrToDouble(" 2.25"));
            Assert.Equal(0, NorvolixTools.mConvert.StrToDouble("abc"));
        }
    }
}
