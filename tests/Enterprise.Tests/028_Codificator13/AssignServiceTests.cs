// 028: AssignService fills a record from its source for the element it goes to.
using System;
using Record = Codificator13.Model.Record;
using Codificator13.Services;
using Codificator13.ViewModel;
using xArosLib;
using xArosLib.ViewModel;
using Xunit;

namespace Enterprise.Tests
{
    public class AssignServiceTests
    {
        [Fact]
        public void TakesTheTargetsDivisionAndEstimateAndScalesTheMediumOfFeCodes()
        {
            var record = new Record();
            var target = new CVM_Codificator { Division = "Отдел 1", Estimate = "Смета 2" };

            // The source's empty version and name are copied as they are, and the copy goes on past them.
            AssignService.FillRecord(DataManager.WhatLoad.Add, new object[] { new Record { Code = "ФЕ12", Medium = 1500, Region = "Тула" }, target }, record);

            Assert.Equal("Отдел 1", record.Division);
            Assert.Equal("Смета 2", record.Estimate);
            Assert.Equal(("Тула", 15m), (record.Region, record.Medium));
        }

        [Fact]
        public void PasteOntoALocationTakesTheTargetsLocation()
        {
            var location = Guid.NewGuid();
            var record = new Record();
            var target = new CVM_Codificator { UUID = new VM_Location { Value = new UUIDData { CodeLink = location, CodeRecord = "Площадка 1" } } };

            AssignService.FillRecord(DataManager.WhatLoad.Paste, new object[] { new Record { Code = "12", CodeLink = Guid.NewGuid(), LocationLink = Guid.NewGuid(), Location = "Склад" }, target }, record);

            Assert.Equal((location, "Площадка 1"), (record.LocationLink, record.Location));
        }
    }
}
