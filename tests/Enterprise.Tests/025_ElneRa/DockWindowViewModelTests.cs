// 025: closing a dock tab. The dock manager (a WPF DockingManager holder, which Mono can't load)
// drops a tab from its list on the PropertyChanged "IsClosed" that Close now raises.
using System;
using System.Collections.Generic;
using ElneRa;
using Xunit;

namespace Enterprise.Tests
{
    public class DockWindowViewModelTests
    {
        class Tab : DockWindowViewModel
        {
            public Tab() : base(null) { }
        }

        [Fact]
        public void CloseCommandSetsIsClosedAndRaisesClosed()
        {
            var tab = new Tab();
            var seen = new List<string>();
            tab.PropertyChanged += (s, e) => seen.Add(e.PropertyName + "=" + tab.IsClosed);
            tab.Closed += (s, e) => seen.Add("Closed");

            tab.CloseCommand.Execute(null);

            Assert.Equal(new[] { "IsClosed=True", "Closed" }, seen);
        }
    }
}
