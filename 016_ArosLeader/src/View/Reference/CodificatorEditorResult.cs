/*
 * What the codificator editor confirmed: the value picked for each field, by the field's label.
 */
using System.Collections.Generic;

namespace ArosLeader.View.Reference
{
    public class CodificatorEditorResult
    {
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        public object GetValue(object group, string label)
        {
            object value;
            return Values.TryGetValue(label, out value) ? value : null;
        }
    }
}
