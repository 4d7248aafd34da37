// Tests for the marking rules of IxleDor.MarkedCollection: single, range and all-of-kind marks, one
// kind at a time, and the MarkChanged event.
using System;
using System.Collections.Generic;
using System.Linq;
using ElneRa;
using ElneRa.Interfaces;
using IxleDor;
using Xunit;

namespace Enterprise.Tests
{
    public class MarkedCollectionTests
    {
        /// <summary>
        /// A minimal mark target whose kind is fixed when it is constructed.
        /// </summary>
        sealed class Item : IMarkType
        {
            public Item(int markType) { MarkType = markType; }
            public int MarkType { get; }
        }

        /// <summary>
        /// In-memory layer that keeps its records in insertion order. The collection's range and
        /// all-of-kind marks get their records from it.
        /// </summary>
        sealed class Layer : IMarkableLayer
        {
            public readonly List<IMarkType> Records = new List<IMarkType>();

            /// <summary>
            /// Returns every record that has the same MarkType as the given item, in list order.
            /// </summary>
            public IEnumerable<IMarkType> AllRecordsWithType(IMarkType type) =>
                Records.Where(r => r.MarkType == type.MarkType);

            public IEnumerable<IMarkType> GetRangeWithType(IMarkType from, IMarkType to, IMarkType type)
            {
                // If either end is missing, IndexOf returns -1 for it.
                int a = Records.IndexOf(from), b = Records.IndexOf(to);
                // Min and Abs make the span inclusive whichever end comes first. For example, from
                // index 2 to index 0 gives Skip(0).Take(3), and only that span's records of the
                // given kind are kept.
                return Records.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1).Where(r => r.MarkType == type.MarkType);
            }
        }

        /// <summary>
        /// One shared main-material item, used by several tests.
        /// </summary>
        static readonly Item Material = new Item(MarkTypes.MainMaterialMarkType);

        [Fact]
        public void MarkAndUnMarkOneItemTellsListeners()
        {
            var marked = new MarkedCollection(new Layer());
            var changed = new List<IMarkType>();
            // Every MarkChanged event adds its items to the list, so the list records each
            // notification in order.
            EventHandler<MarkChangedEventArgs> handler = (s, e) => changed.AddRange(e.Items);
            marked.MarkChanged += handler;

            marked.Mark(Material);
            Assert.True(marked.IsMarked(Material));
            Assert.Equal(new IMarkType[] { Material }, marked.ToArray());
            // Marking the first item sets the collection's MarkType to that item's kind.
            Assert.Equal(MarkTypes.MainMaterialMarkType, marked.MarkType);

            marked.UnMark(Material);
            Assert.True(marked.IsEmpty);
            Assert.False(marked.IsMarked(Material));
            // Once the collection is empty, MarkType goes back to DefaultMarkType.
            Assert.Equal(MarkTypes.DefaultMarkType, marked.MarkType);
            // Material appears twice, once from the mark and once from the unmark.
            Assert.Equal(new IMarkType[] { Material, Material }, changed);
            // Keeps the handler delegate reachable up to this point, after all the assertions.
            GC.KeepAlive(handler);
        }

        [Fact]
        public void SameBandMarksTogetherAnotherKindStartsANewSet()
        {
            var marked = new MarkedCollection(new Layer());
            var freestanding = new Item(MarkTypes.FreestandingMaterialMarkType);
            var machine = new Item(MarkTypes.MachineMarkType);

            marked.Mark(Material);
            marked.Mark(freestanding);
            // Main and freestanding material are different kinds, yet both stay marked together.
            Assert.Equal(2, marked.Count());

            marked.Mark(machine);
            // Marking a machine item drops the material set instead of adding to it.
            Assert.Equal(new IMarkType[] { machine }, marked.ToArray());
            Assert.Equal(MarkTypes.MachineMarkType, marked.MarkType);
        }

        [Fact]
        public void InvisibleItemsAreNeverMarked()
        {
            var marked = new MarkedCollection(new Layer());
            marked.Mark(new Item(MarkTypes.InvisisbleMarkType));
            // Neither the invisible kind nor null adds anything.
            marked.Mark(null);
            Assert.True(marked.IsEmpty);
        }

        [Fact]
        public void RangeAndAllTakeTheLayersRecordsOfTheKind()
        {
            var layer = new Layer();
            var a = new Item(MarkTypes.MachineMarkType);
            var text = new Item(MarkTypes.TextMarkType);
            var b = new Item(MarkTypes.MachineMarkType);
            var c = new Item(MarkTypes.MachineMarkType);
            // Record order a, text, b, c gives indexes 0 to 3, which the range lookup uses.
            layer.Records.AddRange(new IMarkType[] { a, text, b, c });
            var marked = new MarkedCollection(layer);

            // Passing the ends in reverse still spans indexes 0 to 2 (a, text, b). Filtering by
            // the machine kind leaves a and b, in layer order.
            marked.Mark(b, a);
            Assert.Equal(new IMarkType[] { a, b }, marked.ToArray());

            // MarkAll takes every record of a's kind from the layer, so c joins a and b.
            marked.MarkAll(a);
            Assert.Equal(new IMarkType[] { a, b, c }, marked.ToArray());

            // Unmarks several items at once and keeps the rest.
            marked.UnMark(new List<IMarkType> { a, c });
            Assert.Equal(new IMarkType[] { b }, marked.ToArray());

            marked.Clear();
            Assert.True(marked.IsEmpty);
        }
    }
}
