// Tests for the search over the reference trees: the word lists a search text is split into.
using System.Collections.Generic;
using System.Reflection;
using xArosFind;
using Xunit;

namespace Enterprise.Tests
{
    public class Find2Tests
    {
        /// <summary>
        /// Each test drives the private splitting step directly through Lists, without running a
        /// search.
        /// </summary>
        [Fact]
        public void SearchTextIsSplitIntoFirstSingleAndSecondParts()
        {
            // For "x y~~a`b~~c`d", list 0 holds x, y and the text before each backquote (a, c),
            // list 1 only the first part's words, list 2 the b after the first backquote, and list
            // 3 the d after the second.
            var lists = Lists("x y~~a`b~~c`d");
            Assert.Equal(new[] { "x", "y", "a", "c" }, lists[0]);
            Assert.Equal(new[] { "x", "y" }, lists[1]);
            Assert.Equal(new[] { "b" }, lists[2]);
            Assert.Equal(new[] { "d" }, lists[3]);

            // When the text after the first backquote is "#CODE", list 2 holds "#CODE" and the
            // later part's d together.
            Assert.Equal(new[] { "#CODE", "d" }, Lists("x~~a`#CODE~~c`d")[2]);
        }

        /// <summary>
        /// Lists sets the private _Specimen field and calls the private GenerateFindLists by
        /// reflection, so renaming either breaks these tests; Find2 is built with null.
        /// </summary>
        private static List<string>[] Lists(string specimen)
        {
            var find = new Find2(null);
            typeof(Find2).GetField("_Specimen", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(find, specimen);
            return (List<string>[])typeof(Find2).GetMethod("GenerateFindLists", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(find, null);
        }
    }
}
