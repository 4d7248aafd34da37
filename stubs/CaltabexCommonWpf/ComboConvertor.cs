// Stands in for the missing CaltabexCommonWpf library: names the values of a list (an enum) for a
// combo box. ConvertTo gives the name of a value; a combination of flags gets the names of its
// flags joined by "+" in list order; a value not in the list gives its own text.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltabexCommonWpf.Converters
{
    public class ComboConvertor
    {
        readonly IList<KeyValuePair<object, string>> _names;

        public ComboConvertor(IList<KeyValuePair<object, string>> names)
        {
            _names = names;
        }

        public string ConvertTo(object value)
        {
            foreach (var pair in _names)
                if (Equals(pair.Key, value))
                    return pair.Value;
            if (value is Enum flags && value.GetType().IsDefined(typeof(FlagsAttribute), false))
                return string.Join("+", _names.Where(p => Convert.ToInt64(p.Key) != 0 && flags.HasFlag((Enum)p.Key)).Select(p => p.Value));
            return value?.ToString();
        }
    }
}
