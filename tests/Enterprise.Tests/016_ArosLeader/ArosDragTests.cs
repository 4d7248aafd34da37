// 016: the drag buffer every reference shares through the dock root holds the dragged objects, the
// drag handle and the copied items, as ZalviRix's ICaltabexDragable asks.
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

        [Fact]
        public void EveryHolderSeesTheSameCopiedItemsAndHandle()
        {
            ICaltabexDragable buffer = new ArosDrag();

            buffer.xCaltabex_CopyArray.Add("row");
            buffer.xCaltabex_CopyArrayType = "Материалы";
            buffer.SetDragGuid(new IntPtr(42));

            Assert.Equal(new object[] { "row" }, buffer.xCaltabex_CopyArray.ToArray());
            Assert.Same(buffer.xCaltabex_CopyArray, buffer.xCaltabex_CopyArray);
            Assert.Equal(new IntPtr(42), buffer.xCaltabex_GetDragGuid());
        }
    }
}
