// Stands in for the missing ArosCore library (the estimate model): a line index of a price, found by its name and code;
// an index in several forms holds each form in Collection_In_Several_Form.
using System.Collections.Generic;

namespace ArosCore.Interfaces.Fields
{
    public class _Li_Index
    {
        public static readonly _Li_Index Empty = new _Li_Index();

        public string Name { get; set; }

        public string Code { get; set; }

        public Dictionary<string, _Li_Index> Collection_In_Several_Form { get; } = new Dictionary<string, _Li_Index>();

        public bool ArrayInSeveralForm => Collection_In_Several_Form.Count > 0;
    }
}
