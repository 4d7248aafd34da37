// Stands in for the missing ArosCore library (the estimate model): the link of a line ending: the component link and
// sub-link names, and whether the link is local (its index is found in the reference base).
namespace ArosCore.Interfaces.Fields
{
    public class LiEndingExpand
    {
        public string LineComponentLink { get; set; }

        public string SubComponentsLinkName { get; set; }

        public bool LocalReference { get; set; }
    }
}
