// 028: AssignService fills a record from its source for the element it goes to.
using Record = Codificator13.Model.Record;
using Codificator13.Services;
using Codificator13.ViewModel;
using Xunit;

namespace Enterprise.Tests
{
    public class AssignServiceTests
    {
        [Fact]
        public void TakesTheTargetsDivisionAndEstimateAndScalesTheMediumOfFeCodes()
        {
            var record = new Record { Medium = 1500 };
            var target = new CVM_Codificator { Division = "Отдел 1", Estimate = "Смета 2" };

            AssignService.FillRecord(DataManager.WhatLoad.Add, new object[] { new Record { Code = "ФЕ12" }, target }, record);

            Assert.Equal("Отдел 1", record.Division);
            Assert.Equal("Смета 2", record.Estimate);
            Assert.Equal(15m, record.Medium);
        }
    }
}
