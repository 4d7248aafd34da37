// Tests for 035_FenroTroBeldeVo: Office can't be had, so the late-bound calls run against plain
// objects standing for Word; without any engine nothing throws, and the Excel constants are right.
using System.Collections.Generic;
using FenroTro.BeldeVo;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Drives the Word wrappers' late-bound calls against plain classes that carry Word's member
    /// names. It also checks the Excel wrappers when no engine is created.
    /// </summary>
    public class OfficeTests
    {
        /// <summary>
        /// Delete removes the item from its owner list, so the collection shrinks the way a
        /// document's field collection does.
        /// </summary>
        public class Item { public List<Item> Owner; public void Delete() { Owner.Remove(this); } }
        public class Items
        {
            public List<Item> List = new List<Item>();
            public int Count => List.Count;
            /// <summary>
            /// The index is one-based: index 1 is the first element.
            /// </summary>
            public Item this[int index] => List[index - 1];
        }
        public class Doc
        {
            public Items Fields { get; } = new Items();
            public object Closed;
            /// <summary>
            /// Keeps the argument Close received, so a test can read which save flag was passed.
            /// </summary>
            public void Close(object save) { Closed = save; }
        }
        public class Docs
        {
            public Doc Last = new Doc();
            public bool ReadOnly;
            /// <summary>
            /// Records the read-only flag and returns the same document on every call.
            /// </summary>
            public Doc Open(string name, object confirm = null, bool readOnly = false) { ReadOnly = readOnly; return Last; }
        }
        public class WordApp { public Docs Documents { get; } = new Docs(); public object Options => null; public bool Visible { get; set; } }

        class FakeWord : Word
        {
            /// <summary>
            /// Sets the engine to a WordApp. The cast of Engine right after construction shows that
            /// the constructor reaches this override here.
            /// </summary>
            protected override void CreateOleObjectUnsuccessful(System.Exception E) { Engine = new WordApp(); }
        }

        [Fact]
        public void WordOpensReadOnlyAndClearsFields()
        {
            var word = new FakeWord();
            var docs = ((WordApp)word.Engine).Documents;
            var fields = docs.Last.Fields.List;
            fields.Add(new Item { Owner = fields });
            fields.Add(new Item { Owner = fields });

            // Clear must delete both fields, even though each Delete shrinks the list and the
            // indexes are one-based.
            word.Open("a.doc", true).Fields.Clear();
            Assert.True(docs.ReadOnly);
            Assert.Empty(fields);
            word.Visible = true;
            Assert.True(word.Visible);
        }

        [Fact]
        public void Word1ClosesWithoutSaving()
        {
            var doc = new Doc();
            new Word1().Close(doc);
            // The flag that Close passed is compared with a boxed int 0, so false or a missing
            // value would fail.
            Assert.Equal(0, doc.Closed);
        }

        [Fact]
        public void ExcelWithoutEngineOpensNothing()
        {
            var excel = new Excel();
            Assert.Null(excel.Engine);
            Assert.False(excel.IsValid);
            // Open on an Excel without an engine still returns an object, not null.
            Assert.NotNull(excel.Open("book.xls"));
            // These are Excel's window-state values; Excel1 shares the maximized one.
            Assert.Equal(-4140, Excel.xlWindowState.xlMinimized);
            Assert.Equal(-4137, Excel.xlWindowState.xlMaximized);
            Assert.Equal(-4137, Excel1.xlWindowState.xlMaximized);
        }
    }
}
