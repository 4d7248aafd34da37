/*
 * Describes a search pattern that can nest sub-patterns, joined by AND when SubPatternsUseAnd is
 * set. IsMatch tests an item against the pattern, and GetWords yields the matching words.
 */
using System.Collections.Generic;
namespace ElneRa.Filter
{
    public interface IFindPattern
    {
        bool UseRegistr { get; }

        IEnumerable<IFindPattern> SubPatterns { get; }

        bool SubPatternsUseAnd { get; }

        bool Exact { get; }

        string Pattern { get; }

        bool IsExclude { get; }

        bool IsMatch(IFilterableItem value);

        IEnumerable<string> GetWords(IFilterableItem value);
    }
}
