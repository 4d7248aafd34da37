/*
 * The marks of the common references, kept program-wide by mark code: a reference reads them into
 * its own dictionary, changes its entry and applies the whole dictionary back.
 */
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public static class ArosMarkableViewConnector
    {
        private static readonly Dictionary<int, bool> _marks = new Dictionary<int, bool>();

        public static Dictionary<int, bool> GetMarks()
        {
            return new Dictionary<int, bool>(_marks);
        }

        public static void ApplyMarks(Dictionary<int, bool> marks)
        {
            foreach (var mark in marks)
                _marks[mark.Key] = mark.Value;
        }
    }
}
