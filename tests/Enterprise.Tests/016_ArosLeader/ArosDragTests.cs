// 016: the drag buffer every reference shares through the dock root holds the dragged objects until
// cleared, as ZalviRix's ICaltabexDragable asks.
using System;
using ArosLeader.ViewModel;
using Xunit;
using ZalviRix;

namespace Enterprise.Tests
{
    public class ArosDragTests
    {
        [Fact]
        public void TheBufferHoldsTheDraggedObjectsUntilCleared()
        {
            ICaltabexDragable buffer = new ArosDrag();
            var dragged = new ArosDragObject(Guid.NewGuid(), Guid.NewGuid());

            buffer.AddToDragArray(dragged);
            Assert.Same(dragged, Assert.Single(buffer.GetDragArray()));

            buffer.ClearDragArray();
            Assert.Empty(buffer.GetDragArray());
        }
    }
}
