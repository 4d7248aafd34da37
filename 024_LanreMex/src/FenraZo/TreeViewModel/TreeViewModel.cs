/*
 * Models the tree of estimate groups as a composite. SPathEstimate is a leaf with a database id,
 * label, name, total cost, date and parent group. SPathGroup is both an item and a group, so
 * groups nest inside groups through Add and the Parent links. TotalCost and Date are read-only on
 * a group but settable on an estimate. SPathTree loads the tree from an IConnectionCover by
 * running ProcessQueue over a FIFO queue of groups, and FillEstimate and FillGroup each populate
 * one item from an IReaderCover.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenraZo.DataGridControl;
using FenroTro.DaData;

namespace FenraZo.TreeViewModel
{
    internal class SPathEstimate : ISPathItem
    {
        private int dbId;
        private string label;
        private string name;
        private double totalCost;
        private DateTime date;
        private ISPathGroup parent;

        /// <summary>
        /// Because it is readonly, it can be set only in a field initializer or the constructor and
        /// then stays fixed for the item's lifetime.
        /// </summary>
        private readonly IVmItemDgProperties dgProperties;

        public int DbId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => 0;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public double TotalCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => default;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public DateTime Date
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => default;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public ISPathGroup Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public IVmItemDgProperties DgProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPathEstimate()
        {
        }
    }

    internal class SPathGroup : ISPathGroup, ISPathItem
    {
        private int dbId;
        private string label;
        private string name;
        private ISPathGroup parent;

        private readonly IVmItemDgProperties dgProperties;
        /// <summary>
        /// Assigned once at construction; readonly keeps a group's Guid from changing afterwards.
        /// </summary>
        private readonly Guid guid;
        /// <summary>
        /// Readonly fixes which list is used, not what the list contains.
        /// </summary>
        private readonly List<ISPathItem> _items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPathGroup()
        {
        }

        public int DbId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => 0;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        /// <summary>
        /// There is no setter, unlike SPathEstimate.TotalCost, so a group's total is never assigned
        /// directly.
        /// </summary>
        public double TotalCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => default;
        }

        public DateTime Date
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => default;
        }

        public ISPathGroup Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        public IVmItemDgProperties DgProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }

        public Guid Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => default;
        }

        public IEnumerable<ISPathItem> Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }

        public IEnumerable<ISPathItem> AllItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(ISPathItem item) { }
    }

    internal class SPathTree
    {
        private List<ISPathItem> items;
        /// <summary>
        /// The queue is FIFO, so groups leave it in the order they were enqueued.
        /// </summary>
        private readonly Queue<ISPathGroup> _queue;

        /// <summary>
        /// startId defaults to null. new SPathTree(cover) returns at once without calling
        /// ProcessQueue and leaves items unset, while new SPathTree(cover, 5) goes on to
        /// ProcessQueue(cover).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPathTree(IConnectionCover cover, int? startId = null)
        {
            if (startId == null)
            {
                return;
            }

            ProcessQueue(cover);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessQueue(IConnectionCover cover) { }

        private List<ISPathItem> Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        /// <summary>
        /// It is static and receives the item to fill, so each call works only on the reader and
        /// the one SPathEstimate passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ISPathItem FillEstimate(IReaderCover reader, SPathEstimate item) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ISPathGroup FillGroup(IReaderCover reader, SPathGroup item) => null;

        public IEnumerable<ISPathItem> AllItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => null;
        }
    }
}
