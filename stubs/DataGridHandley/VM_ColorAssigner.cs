// Stands in for the missing DataGridHandley library: gives rows of a grid the marker chosen in a
// combo box (its position in the list) and keeps it by row; a run refreshes the view. Runs are made
// at once, none waits in a queue.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace DataGridHandley
{
    public static class VM_ColorAssigner
    {
        private static object viewAggregationBox;

        /// <summary>The marker each row was given.</summary>
        internal static Dictionary<object, int> Markers { get; } = new Dictionary<object, int>();

        public static bool IsExecution { get; private set; }

        public static bool IsQueued => false;

        public static bool IsInitialized { get; private set; }

        public static bool IsAggregationSupplyerInitialized { get; private set; }

        public static bool HasViewAggregationSupplyer => viewAggregationBox != null;

        /// <summary>The assigner works once it knows the box the rows are grouped by.</summary>
        public static bool IsMethodStarted => HasViewAggregationSupplyer;

        public static void HasViewAggregationSupplyerAssign(object box)
        {
            viewAggregationBox = box;
        }

        /// <summary>Whether a run would mark anything.</summary>
        public static bool PreOclick(ICollectionView view, IEnumerable items, UIElement element) => items.Cast<object>().Any();

        public static bool M_RunColorAssignerVQ(object box, ICollectionView view, IEnumerable items, UIElement element)
        {
            HasViewAggregationSupplyerAssign(box);
            IsAggregationSupplyerInitialized = M_RunColorAssignerVQ(view, items, element);
            return IsAggregationSupplyerInitialized;
        }

        public static bool M_RunColorAssignerVQ(ICollectionView view, IEnumerable items, UIElement element)
        {
            IsExecution = true;
            try
            {
                int marker = (element as Selector)?.SelectedIndex ?? -1;
                foreach (object item in items)
                    Markers[item] = marker;
                view.Refresh();
                IsInitialized = true;
                return true;
            }
            finally
            {
                IsExecution = false;
            }
        }
    }
}
