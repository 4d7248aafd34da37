// Stands in for the missing CaltabexCommonWpf library: the layout schemes saved by name; only a
// scheme saved under a name loads under it.
using System.Collections.Generic;

namespace CaltabexCommonWpf.Parent
{
    public class LayoutSheme
    {
        private readonly HashSet<string> _saved = new HashSet<string>();

        public void SaveSheme(string name)
        {
            _saved.Add(name);
        }

        public bool LoadSheme(string name)
        {
            return _saved.Contains(name);
        }
    }
}
