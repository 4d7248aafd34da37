// Stands in for the missing ArosCommon library (spelt CaltabexCommon too): shared static helpers.
using System.Collections.Generic;
using System.Linq;

namespace ArosCommon
{
    public static class CaltabexStatic
    {
        /// <summary>
        /// Undo/redo data can be compared when it is given and every value in it is known.
        /// </summary>
        public static bool UndoRedoComparison(IDictionary<string, object> undoRedoData)
        {
            return undoRedoData != null && undoRedoData.Values.All(value => value != null);
        }
    }
}
