// 016: the normative base picker offers the local bases of the first open local estimate, leaving
// out the base in force.
using System;
using System.Linq;
using ArosLeader;
using ArosLeader.Models;
using ElneRa;
using Xunit;

namespace Enterprise.Tests
{
    public class VmNormativeBasesListTests
    {
        [Fact]
        public void OnlyLocalBasesOtherThanTheCurrentOneAreOffered()
        {
            // Leader.Instance is shared by every test in the process, so the finally block empties
            // the estimates and clears the base id again.
            var model = Leader.Instance.ModelLeader;
            var current = Guid.NewGuid();
            model.CurrentSettingsSpecification.IDBase = current;
            // Of the three bases, the first is the base in force, the second another local base,
            // and the third has a kind other than LocalBase_4. Only "Другая" is expected.
            model.CommonObjects.LocalSmetaObjects.Add(new LocalSmetaObject(new[]
            {
                new NormativeBaseInfo { Id = current, Name = "Текущая", KindNormativeBase = KindNormativeBase.LocalBase_4 },
                new NormativeBaseInfo { Id = Guid.NewGuid(), Name = "Другая", KindNormativeBase = KindNormativeBase.LocalBase_4 },
                new NormativeBaseInfo { Id = Guid.NewGuid(), Name = "Федеральная", KindNormativeBase = Guid.NewGuid() },
            }));
            try
            {
                var vm = new VmNormativeBasesList();

                Assert.Equal(new[] { "Другая" }, vm.Bases.Select(b => b.Name));
                // A freshly built picker has not returned from its dialog.
                Assert.False(vm.DialogReturned);
            }
            finally
            {
                model.CommonObjects.LocalSmetaObjects.Clear();
                model.CurrentSettingsSpecification.IDBase = null;
            }
        }

        [Fact]
        public void WithoutACurrentBaseOrAnOpenEstimateThePickerRefuses()
        {
            var model = Leader.Instance.ModelLeader;
            // This relies on IDBase being null at the start, as the other test's finally block
            // leaves it.
            Assert.Equal("Текущая нормативная база не выбрана.",
                Assert.Throws<InvalidOperationException>(() => new VmNormativeBasesList()).Message);
            // With a base set but no local estimate open, the picker refuses with the second
            // message.
            model.CurrentSettingsSpecification.IDBase = Guid.NewGuid();
            try
            {
                Assert.Equal("Нет открытой локальной сметы.",
                    Assert.Throws<InvalidOperationException>(() => new VmNormativeBasesList()).Message);
            }
            finally
            {
                model.CurrentSettingsSpecification.IDBase = null;
            }
        }
    }
}
