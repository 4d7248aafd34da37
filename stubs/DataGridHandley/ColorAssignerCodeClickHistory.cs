// Stands in for the missing DataGridHandley library: the clicks on the marker combo box, kept in the
// order they came.
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace DataGridHandley
{
    public static class ColorAssignerCodeClickHistory
    {
        private static readonly List<Tuple<ComboBox, int, string, string, string, bool>> entries = new List<Tuple<ComboBox, int, string, string, string, bool>>();

        /// <summary>Keeps one click: the combo box, its choice and text, the sources of the event and the assigner's result.</summary>
        public static void Pooling(ComboBox comboBox, int selectedIndex, string text, string originalSource, string source, bool result)
        {
            entries.Add(Tuple.Create(comboBox, selectedIndex, text, originalSource, source, result));
        }
    }
}
