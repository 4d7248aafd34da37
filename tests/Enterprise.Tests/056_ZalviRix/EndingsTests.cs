// Tests for the overhead-and-profit import of 056_ZalviRix (ArosLi.Import.V2).
using System;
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
    }
}
