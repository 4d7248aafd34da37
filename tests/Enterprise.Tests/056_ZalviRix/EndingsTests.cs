// Tests for the overhead-and-profit import of 056_ZalviRix (ArosLi.Import.V2): the .ANK format is in no
// file of the repository, so a file is refused rather than taken as read.
using System;
using System.Reflection;
using System.Linq;
using ArosLi.Import.V2;
using Xunit;

namespace Enterprise.Tests
{
    public class EndingsTests
    {
        [Fact]
        public void Int2GuidKeepsTheNumber()
        {
            Assert.Equal(Guid.Empty, Endings.Int2Guid(0));
            Assert.Equal(new Guid("00000001-0000-0000-0000-000000000000"), Endings.Int2Guid(1));
            Assert.NotEqual(Endings.Int2Guid(1), Endings.Int2Guid(1UL << 40));
        }

        [Fact]
        public void AnOverheadFileIsRefused()
        {
            var import = typeof(Endings).GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(m => m.Name == "Do" && m.GetParameters().Length == 4);
            var error = Assert.Throws<TargetInvocationException>(() => import.Invoke(null, new object[] { Guid.NewGuid(), null, null, new[] { "nr.ank" } }));
            Assert.IsType<NotSupportedException>(error.InnerException);
        }
    }
}
