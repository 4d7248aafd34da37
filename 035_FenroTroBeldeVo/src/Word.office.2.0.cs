/*
 * Wraps a word-processing application reached by late binding, exposing options, documents, the
 * selection, find and replace, and document collections as thin typed wrappers. Each wrapper holds
 * the owning Word and an Engine object for the underlying automation object. Every property read,
 * write and method call goes back through helpers on that Word (Get, Set, M and the Da-prefixed
 * ones), so a wrapper keeps no state beyond those two references. Navigation runs downward: a
 * document hands out collection wrappers, their indexers wrap single items, and a table hands out
 * rows, columns and cells. ScreenLocker saves and switches off live grammar checking, live
 * spelling checking and screen refresh before bulk edits, then puts the saved values back. Nested
 * abstract classes hold the integer constants passed as the int arguments of the wrapper methods.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Reflection;
using FenroTro.BeldeVo;

namespace FenroTro.BeldeVo
{
    public partial class Word : FenroTro.BeldeVo.Application
    {
        /// <summary>
        /// A Word subtype that adds nothing, so code can name Word.Application and pass it wherever
        /// a Word is expected.
        /// </summary>
        public class Application : Word
        {
        }

        /// <summary>
        /// Captures three settings on one Word, turns them off, and restores them on Unlock. Lock
        /// and Unlock must pair one to one, because the saved values sit in single fields and
        /// nesting is not counted.
        /// </summary>
        public class ScreenLocker
        {
            readonly Word _word;
            /// <summary>
            /// True only between a completed Lock and the next Unlock; both methods check it so
            /// that repeated calls neither overwrite nor re-apply the saved state.
            /// </summary>
            bool _locked = false;

            /// <summary>
            /// Internal, so only code in this assembly can create a locker for a given Word.
            /// </summary>
            internal ScreenLocker(Word word)
            {
                _word = word;
            }
            internal void Unlock()
            {
                // Before any Lock, the saved fields are all false, so returning here keeps an
                // unmatched Unlock from turning every setting off.
                if (!_locked) return;

                // Grammar, then spelling, then screen updating get back the values captured by
                // Lock, so a setting that was already off before Lock stays off.
                _word._Ops.CheckGrammarAsYouType = _locked_CheckGrammarAsYouType;
                if (_word._Ops.CheckGrammarAsYouType) _word._Ops.CheckGrammarAsYouType = true;
                _word._Ops.CheckSpellingAsYouType = _locked_CheckSpellingAsYouType;
                if (_word._Ops.CheckSpellingAsYouType) _word._Ops.CheckSpellingAsYouType = true;
                _word.ScreenUpdating = _locked_ScreenUpdating;
                // Cleared only after every restore has been written; if one of them throws, the
                // locker stays locked and a later Unlock tries again.
                _locked = false;
            }
            public void Lock()
            {
                // A second Lock while locked returns here. Without this guard it would capture the
                // already switched-off values, and the matching Unlock would leave everything off:
                // for example, grammar on, Lock, Lock, Unlock would end with grammar off.
                if (_word != null && _locked) return;

                // Each setting is read first and written only when it is on, so a setting that was
                // already off is never written.
                _locked_CheckGrammarAsYouType = _word._Ops.CheckGrammarAsYouType;
                if (_locked_CheckGrammarAsYouType) _word._Ops.CheckGrammarAsYouType = false;
                _locked_CheckSpellingAsYouType = _word._Ops.CheckSpellingAsYouType;
                if (_locked_CheckSpellingAsYouType) _word._Ops.CheckSpellingAsYouType = false;
                _locked_ScreenUpdating = _word.ScreenUpdating;
                if (_locked_ScreenUpdating) _word.ScreenUpdating = false;
                // Set last, so if a read or write above throws, _locked stays false, Unlock does
                // nothing, and any setting already switched off stays off.
                _locked = true;
            }
            /// <summary>
            /// Values captured by Lock and reapplied by Unlock; false until the first Lock.
            /// </summary>
            bool _locked_CheckGrammarAsYouType = false;
            bool _locked_CheckSpellingAsYouType = false;
            bool _locked_ScreenUpdating = false;
        }
        public ScreenLocker Locker;
        public Form OwnerForm;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        protected override void Release()
        {
            base.Release();
        }
        public _Document Open(string file)
        {
            return Open(file, false);
        }
        /// <summary>
        /// Documents.Open takes the read-only flag third, after ConfirmConversions.
        /// </summary>
        public _Document Open(string file, bool _readonly)
        {
            return new _Document(this, M(_Docs.Engine, "Open", file, Missing.Value, _readonly));
        }
        /// <summary>
        /// Searches the text from the selection on; true when it was found.
        /// </summary>
        public bool Find(string text)
        {
            _Find find = Selection.Find;
            find.Text = text;
            return find.Execute();
        }
        public override bool Visible
        {
            get { return (bool)Get(Engine, "Visible"); }
            set { Set(Engine, "Visible", value); }
        }
        public bool ScreenUpdating
        {
            get { return (bool)Get(Engine, "ScreenUpdating"); }
            set { Set(Engine, "ScreenUpdating", value); }
        }
        /// <summary>
        /// Entry point for GoTo, MoveDown, HomeKey, EndKey and the selection's Find.
        /// </summary>
        public _Selection Selection
        {
            get { return new _Selection(this, Get(Engine, "Selection")); }
        }

        /// <summary>
        /// Wraps the application's options object; each property reads or writes the same-named
        /// property on Engine through the owning Word at call time, with nothing cached.
        /// </summary>
        public class _Options
        {
            readonly Word _word;
            internal object Engine;

            internal _Options(Word word, object ops)
            {
                _word = word;
                Engine = ops;
            }
            public bool CheckSpellingAsYouType
            {
                // Unboxing cast: the value Get returns must be a boxed bool, otherwise the read
                // throws InvalidCastException.
                get { return (bool)_word.Get(Engine, "CheckSpellingAsYouType"); }
                set { _word.Set(Engine, "CheckSpellingAsYouType", value); }
            }
            public bool CheckGrammarAsYouType
            {
                get { return (bool)_word.Get(Engine, "CheckGrammarAsYouType"); }
                set { _word.Set(Engine, "CheckGrammarAsYouType", value); }
            }
        }
        /// <summary>
        /// Documents returns this stored wrapper as is; unlike the document-level collections, no
        /// new wrapper is built per read.
        /// </summary>
        private _Documents _Docs;
        public _Documents Documents
        {
            get { return _Docs; }
        }
        /// <summary>
        /// Holds only the raw documents collection in Engine, for use by members of Word.
        /// </summary>
        public class _Documents
        {
            Word _word;
            internal object Engine;

            internal _Documents(Word word, object docs)
            {
                _word = word;
                Engine = docs;
            }
        }
        /// <summary>
        /// Read by ScreenLocker through the private field; Options returns this same stored
        /// wrapper.
        /// </summary>
        private _Options _Ops;
        public _Options Options
        {
            get { return _Ops; }
        }
        /// <summary>
        /// Wraps one open document. Each collection property fetches the collection afresh and
        /// wraps it on every read, so keep the returned wrapper when looping instead of reading the
        /// property again each time.
        /// </summary>
        public class _Document
        {
            readonly Word _word;
            internal object Engine;

            internal _Document(Word word, object doc)
            {
                _word = word;
                Engine = doc;
            }
            public void SaveAs(string FileName)
            {
                // Passes only the file name, so no format argument reaches the SaveAs call.
                _word.M(Engine, "SaveAs", FileName);
            }
            public void SaveAs(string FileName, int FileFormat)
            {
                // FileFormat takes a wdSaveFormat value, for example wdSaveFormat.wdFormatPDF, and
                // is passed through unchanged.
                _word.M(Engine, "SaveAs", FileName, FileFormat);
            }
            public void Close()
            {
                // Passes false as the save argument, so closing with no argument does not save
                // pending changes.
                Close(false);
            }
            public void Close(bool save)
            {
                _word.M(Engine, "Close", save);
            }

            public _Fields Fields
            {
                // Fields, Footnotes, Endnotes and Tables all follow one pattern: Get the named
                // collection from Engine, then wrap it in the matching _Items subclass.
                get { return new _Fields(_word, _word.Get(Engine, "Fields")); }
            }
            public _Footnotes Footnotes
            {
                get { return new _Footnotes(_word, _word.Get(Engine, "Footnotes")); }
            }
            public _Endnotes Endnotes
            {
                get { return new _Endnotes(_word, _word.Get(Engine, "Endnotes")); }
            }
            public _Tables Tables
            {
                get { return new _Tables(_word, _word.Get(Engine, "Tables")); }
            }

        }

        #region items
        /// <summary>
        /// Base of every collection wrapper. A subclass supplies CreateItem to wrap a raw item in
        /// its own _Item type, and its typed indexer hides this one and casts the result. That cast
        /// holds because CreateItem of the same subclass built the object.
        /// </summary>
        public abstract class _Items
        {
            protected Word _word;
            internal object Engine;
            protected abstract _Item CreateItem(object item);

            internal _Items(Word word, object collection)
            {
                _word = word;
                Engine = collection;
            }
            /// <summary>
            /// Re-read on every access, so it reflects deletions at once. Convert.ToInt32 accepts
            /// whatever boxed numeric type the late-bound call returns, where a direct (int) cast
            /// would need exactly a boxed int.
            /// </summary>
            public int Count { get { return Convert.ToInt32(_word.Get(Engine, "Count")); } }
            public void Clear()
            {
                // Items are numbered 1 to Count, and deleting from the last one down keeps the
                // remaining numbers valid. With Count 3, items 3, 2 and 1 are deleted in turn;
                // going upward, deleting item 1 would renumber the rest and leave some behind.
                // With Count 0 the loop does not run.
                for (int i = Count; i > 0; --i)
                {
                    this[i].Delete();
                }
            }
            public _Item this[int index]
            {
                // The index is passed unchanged to the collection's Item, which Clear treats as
                // 1-based; every access builds a new wrapper around the fetched item.
                get { return CreateItem(_word.Get(Engine, "Item", index)); }
            }
        }
        /// <summary>
        /// Base of every item wrapper: the owning Word plus the raw item in Engine, which Delete
        /// acts on.
        /// </summary>
        public abstract class _Item
        {
            protected Word _word;
            internal object Engine;

            internal _Item(Word word, object item)
            {
                _word = word;
                Engine = item;
            }
            public void Delete()
            {
                // Goes through DaInvokeMethod with "Item" and the raw item, not through M like the
                // other calls here; Delete returns nothing.
                _word.DaInvokeMethod("Item", "Delete", null, Engine, null);
            }
        }

        public partial class _Cells : _Items
        {
            /// <summary>
            /// Each cell collection item is wrapped as _Cell, which the typed indexer below relies
            /// on when it casts.
            /// </summary>
            protected override _Item CreateItem(Object item)
            {
                return new _Cell(_word, item);
            }
            new public _Cell this[int index]
            {
                get { return (_Cell)base[index]; }
            }
        }
        public partial class _Cell : _Item
        {
            /// <summary>
            /// Range wraps the cell's range object. Text instead reads and writes the dotted path
            /// "Range.Text" on the cell in one Da-helper call, without building a _Range.
            /// </summary>
            public _Range Range { get { return new _Range(_word, _word.Get(Engine, "Range")); } }
            public String Text
            {
                get { return (String)_word.DaGet_Value("Item", "Range.Text", Engine); }
                set { _word.DaSetProperty("Item", "Range.Text", Engine, value); }
            }
        }

        public partial class _Rows : _Items
        {
            protected override _Item CreateItem(Object item)
            {
                // Rows wrap their items as Row, the type the indexer below casts to.
                return new Row(_word, item);
            }
            new public Row this[int index]
            {
                get { return (Row)base[index]; }
            }
        }

        public partial class _Columns : _Items
        {
            protected override _Item CreateItem(Object item)
            {
                return new _Column(_word, item);
            }
            new public _Column this[int index]
            {
                get { return (_Column)base[index]; }
            }
        }
        public partial class _Column : _Item
        {
        }
        public partial class Row : _Item
        {
            /// <summary>
            /// Fetched afresh on every read, so a changed row is seen the next time the property is
            /// read.
            /// </summary>
            public _Cells Cells
            {
                get { return new _Cells(_word, _word.Get(Engine, "Cells")); }
            }
        }

        public partial class _Tables : _Items
        {
            protected override _Item CreateItem(Object item)
            {
                return new _Table(_word, item);
            }
            new public _Table this[int index]
            {
                get { return (_Table)base[index]; }
            }
        }
        public partial class _Table : _Item
        {
            /// <summary>
            /// Rows and Columns each fetch their collection on every read, like the document-level
            /// collections.
            /// </summary>
            public _Rows Rows { get { return new _Rows(_word, _word.Get(Engine, "Rows")); } }
            public _Columns Columns { get { return new _Columns(_word, _word.Get(Engine, "Columns")); } }
            /// <summary>
            /// Calls the table's Cell method with row and col as given and wraps the result. The
            /// numbers are not checked here, so out-of-range values fail inside the late-bound
            /// call.
            /// </summary>
            public _Cell Cell(int row, int col)
            {
                return new _Cell(_word, _word.M(Engine, "Cell", row, col));
            }
        }

        public partial class _Fields : _Items
        {
            /// <summary>
            /// Fields, footnotes and endnotes add nothing beyond the shared Delete, so Clear on any
            /// of these collections deletes every entry, last first.
            /// </summary>
            protected override _Item CreateItem(Object item)
            {
                return new _Field(_word, item);
            }
            new public _Field this[int index]
            {
                get { return (_Field)base[index]; }
            }
        }
        public partial class _Field : _Item
        {
        }

        public partial class _Footnotes : _Items
        {
            protected override _Item CreateItem(Object item)
            {
                return new _Footnote(_word, item);
            }
            new public _Footnote this[int index]
            {
                get { return (_Footnote)base[index]; }
            }
        }
        public partial class _Footnote : _Item
        {
        }

        public partial class _Endnotes : _Items
        {
            protected override _Item CreateItem(Object item)
            {
                return new _Endnote(_word, item);
            }
            new public _Endnote this[int index]
            {
                get { return (_Endnote)base[index]; }
            }
        }
        public partial class _Endnote : _Item
        {
        }
        #endregion

        /// <summary>
        /// Replacement text used by a find-and-replace; reached through _Find.Replacement, which
        /// wraps a freshly fetched object on each read.
        /// </summary>
        public class _Replacement
        {
            readonly Word _word;
            internal object Engine;

            internal _Replacement(Word word, object replacement)
            {
                _word = word;
                Engine = replacement;
            }
            public string Text
            {
                get { return (string)_word.Get(Engine, "Text"); }
                set { _word.Set(Engine, "Text", value); }
            }
        }

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff193539.aspx
        /// </summary>
        public class _Find
        {
            /// <summary>
            /// To search, set Text and the Match flags, Forward, Wrap and Format on this wrapper,
            /// then call Execute; Execute unboxes the call's result as a bool match flag.
            /// </summary>
            readonly Word _word;
            internal object Engine;

            internal _Find(Word word, object find)
            {
                _word = word;
                Engine = find;
            }
            public bool Execute()
            {
                return (bool)_word.M(Engine, "Execute");
            }
            public _Replacement Replacement
            {
                // New wrapper per read; set Replacement.Text before calling Execute.
                get { return new _Replacement(_word, _word.Get(Engine, "Replacement")); }
            }
            public string Text
            {
                get { return (string)_word.Get(Engine, "Text"); }
                set { _word.Set(Engine, "Text", value); }
            }
            public bool Forward
            {
                get { return (bool)_word.Get(Engine, "Forward"); }
                set { _word.Set(Engine, "Forward", value); }
            }
            /// <summary>
            /// Takes wdFindWrap values. The getter uses Convert.ToInt32, so any boxed numeric type
            /// returned by the call is accepted.
            /// </summary>
            public int Wrap
            {
                get { return Convert.ToInt32(_word.Get(Engine, "Wrap")); }
                set { _word.Set(Engine, "Wrap", value); }
            }
            /// <summary>
            /// Format and every Match flag unbox the returned value as bool, so the same
            /// InvalidCastException rule as the option properties applies.
            /// </summary>
            public bool Format
            {
                get { return (bool)_word.Get(Engine, "Format"); }
                set { _word.Set(Engine, "Format", value); }
            }
            public bool MatchCase
            {
                get { return (bool)_word.Get(Engine, "MatchCase"); }
                set { _word.Set(Engine, "MatchCase", value); }
            }
            public bool MatchWholeWord
            {
                get { return (bool)_word.Get(Engine, "MatchWholeWord"); }
                set { _word.Set(Engine, "MatchWholeWord", value); }
            }
            public bool MatchWildcards
            {
                get { return (bool)_word.Get(Engine, "MatchWildcards"); }
                set { _word.Set(Engine, "MatchWildcards", value); }
            }
            public bool MatchSoundsLike
            {
                get { return (bool)_word.Get(Engine, "MatchSoundsLike"); }
                set { _word.Set(Engine, "MatchSoundsLike", value); }
            }
            public bool MatchAllWordForms
            {
                get { return (bool)_word.Get(Engine, "MatchAllWordForms"); }
                set { _word.Set(Engine, "MatchAllWordForms", value); }
            }
        }
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff195913.aspx
        /// </summary>
        public class _Selection
        {
            readonly Word _word;
            internal object Engine;

            /// <summary>
            /// Holds the application's selection object; every call below acts on that live
            /// selection.
            /// </summary>
            internal _Selection(Word word, object selection)
            {
                _word = word;
                Engine = selection;
            }
            /// <summary>
            /// https://msdn.microsoft.com/en-us/library/office/ff839443.aspx
            /// 
            /// GoTo(WdGoToItem wdGoToBookmark = WdGoToItem.wdGoToBookmark, WdGoToDirection wdGoToFirst = WdGoToDirection.wdGoToFirst, Object Missing Value = System.Reflection.Missing.Value, Object Missing Value = System.Reflection.Missing.Value)
            /// 
            /// https://msdn.microsoft.com/en-us/library/office/ff839491.aspx
            /// 
            /// GoTo(Object What, Object Which = System.Reflection.Missing.Value, Object Count = System.Reflection.Missing.Value, Object Name = System.Reflection.Missing.Value)
            ///</summary>
            ///<param name="wdGoToItem">定位项目，常用：1,2,4</param>
            ///<param name="wdGoToDirection">定位方向</param>
            ///<param name="count">指定移动次数</param>
            ///<param name="name">指定名称，常用：“书签1”</param>
            public _Range GoTo(int wdGoToItem, int wdGoToDirection, int count, string name)
            {
                // Always sends all four arguments in order, count and name included. wdGoToItem
                // takes a wdGoToItem constant and wdGoToDirection takes a wdGoToDirection
                // constant; the returned range object is wrapped as a new _Range.
                return new _Range(_word, _word.M(Engine, "GoTo", wdGoToItem, wdGoToDirection, count, name));
            }

            /// <summary>
            /// https://msdn.microsoft.com/en-us/library/office/ff841622.aspx
            /// </summary>
            ///<param name="wdUnits">[wdCell,wdCharacter,wdWord]</param>
            ///<param name="wdMovementType">[wdMove, wdExtend]</param>
            ///<returns>移动的单位数量，可能小于count</returns>
            public int MoveDown(int wdUnits, int Count, int wdMovementType)
            {
                // Unboxing with (int) needs the call to return exactly a boxed int; Count on
                // _Items uses Convert.ToInt32 instead.
                return (int)_word.M(Engine, "MoveDown", wdUnits, Count, wdMovementType);
            }
            public int EndKey(int wdUnits, int wdMovementType)
            {
                // wdUnits takes a wdUnits constant and wdMovementType takes wdMove or wdExtend;
                // the result is unboxed the same way as MoveDown's.
                return (int)_word.M(Engine, "EndKey", wdUnits, wdMovementType);
            }
            public int HomeKey(int wdUnits, int wdMovementType)
            {
                return (int)_word.M(Engine, "HomeKey", wdUnits, wdMovementType);
            }
            public string Text
            {
                // Reading gives the text the selection covers, and writing replaces that text with
                // the new value.
                get { return (string)_word.Get(Engine, "Text"); }
                set { _word.Set(Engine, "Text", value); }
            }
            public _Find Find
            {
                // Fetched and wrapped on every read; fetch it once and set its properties before
                // Execute on that same wrapper.
                get { return new _Find(_word, _word.Get(Engine, "Find")); }
            }
        }
        /// <summary>
        /// Wraps a range returned by GoTo or by a cell's Range; Text reads and writes the range's
        /// text through the owning Word.
        /// </summary>
        public class _Range
        {
            readonly Word _word;
            internal object Engine;

            internal _Range(Word word, object range)
            {
                _word = word;
                Engine = range;
            }
            public string Text
            {
                get { return (string)_word.Get(Engine, "Text"); }
                set { _word.Set(Engine, "Text", value); }
            }
        }
        #region enums
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff833278.aspx
        /// </summary>
        public abstract class wdSaveFormat
        {
            public static int wdFormatDocument;
            public static int wdFormatTemplate;
            public static int wdFormatText;
            public static int wdFormatTextLineBreaks;
            public static int wdFormatDOSText;
            public static int wdFormatDOSTextLineBreaks;
            public static int wdFormatRTF;
            public static int wdFormatUnicodeText;
            public static int wdFormatEncodedText;
            public static int wdFormatHTML;
            public static int wdFormatWebArchive;
            public static int wdFormatFilteredHTML;
            public static int wdFormatXML;
            public static int wdFormatXMLDocument;
            public static int wdFormatXMLDocumentMacroEnabled;
            public static int wdFormatXMLTemplate;
            public static int wdFormatXMLTemplateMacroEnabled;
            public static int wdFormatDocumentDefault;
            public static int wdFormatPDF;
            public static int wdFormatXPS;
            public static int wdFormatFlatXML;
            public static int wdFormatFlatXMLMacroEnabled;
            public static int wdFormatFlatXMLTemplate;
            public static int wdFormatFlatXMLTemplateMacroEnabled;
            /// <summary>
            /// Runs once, before the first access to any field of this class. The values come from
            /// method calls, so they are not compile-time constants and cannot be used as case
            /// labels or default parameter values.
            /// </summary>
            static wdSaveFormat()
            {
                wdFormatDocument = wdFormatInt(0);
                wdFormatTemplate = wdFormatInt(1);
                wdFormatText = wdFormatInt(2);
                wdFormatTextLineBreaks = wdFormatInt(3);
                wdFormatDOSText = wdFormatInt(4);
                wdFormatDOSTextLineBreaks = wdFormatInt(5);
                wdFormatRTF = wdFormatInt(6);
                wdFormatUnicodeText = wdFormatInt(7);
                wdFormatEncodedText = wdFormatInt(7);
                wdFormatHTML = wdFormatInt(8);
                wdFormatWebArchive = wdFormatInt(9);
                wdFormatFilteredHTML = wdFormatInt(10);
                wdFormatXML = wdFormatInt(11);
                wdFormatXMLDocument = wdFormatInt(12);
                wdFormatXMLDocumentMacroEnabled = wdFormatInt(13);
                wdFormatXMLTemplate = wdFormatInt(14);
                wdFormatXMLTemplateMacroEnabled = wdFormatInt(15);
                wdFormatDocumentDefault = wdFormatInt(16);
                wdFormatPDF = wdFormatInt(17);
                wdFormatXPS = wdFormatInt(18);
                wdFormatFlatXML = wdFormatInt(19);
                wdFormatFlatXMLMacroEnabled = wdFormatInt(20);
                wdFormatFlatXMLTemplate = wdFormatInt(21);
                wdFormatFlatXMLTemplateMacroEnabled = wdFormatInt(22);
            }
        }
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff840372.aspx
        /// </summary>
        public abstract class wdGoToItem
        {
            /// <summary>
            /// Filled in by the static constructor below; pass these as the first argument of
            /// _Selection.GoTo.
            /// </summary>
            public static int wdGoToBookmark;               //(-1)
            public static int wdGoToSection;                //(0)
            public static int wdGoToPage;                   //(1)
            public static int wdGoToTable;                  //(2)
            public static int wdGoToLine;                   //(3)
            public static int wdGoToFootnote;               //(4)
            public static int wdGoToEndnote;                //(5)
            public static int wdGoToComment;                //(6)
            public static int wdGoToField;                  //(7)
            public static int wdGoToGraphic;                //(8)
            public static int wdGoToObject;                 //(9)
            public static int wdGoToEquation;               //(10)
            public static int wdGoToHeading;                //(11)
            public static int wdGoToPercent;                //(12)
            public static int wdGoToSpellingError;          //(13)
            public static int wdGoToGrammaticalError;       //(14)
            public static int wdGoToProofreadingError;      //(15)
            static wdGoToItem()
            {
                wdGoToBookmark = wdFormatInt(uint.MaxValue);
                wdGoToSection = wdFormatInt(0);
                wdGoToPage = wdFormatInt(1);
                wdGoToTable = wdFormatInt(2);
                wdGoToLine = wdFormatInt(3);
                wdGoToFootnote = wdFormatInt(4);
                wdGoToEndnote = wdFormatInt(5);
                wdGoToComment = wdFormatInt(6);
                wdGoToField = wdFormatInt(7);
                wdGoToGraphic = wdFormatInt(8);
                wdGoToObject = wdFormatInt(9);
                wdGoToEquation = wdFormatInt(10);
                wdGoToHeading = wdFormatInt(11);
                wdGoToPercent = wdFormatInt(12);
                wdGoToSpellingError = wdFormatInt(13);
                wdGoToGrammaticalError = wdFormatInt(14);
                wdGoToProofreadingError = wdFormatInt(15);
            }
        }
        /// <summary>
        /// Pass these as GoTo's direction. wdGoToFirst and wdGoToAbsolute are both built from 1,
        /// and wdGoToNext and wdGoToRelative from 2, so comparing a direction against these fields
        /// cannot tell the members of a pair apart.
        /// </summary>
        public abstract class wdGoToDirection
        {
            public static int wdGoToFirst;                  //(1) 转到项目的第一项
            public static int wdGoToLast;                   //(-1) 转到项目的最后一项
            public static int wdGoToNext;                   //(2) 转到项目的下一项
            public static int wdGoToRelative;               //(2) 同wdGoToNext
            public static int wdGoToPrevious;               //(3) 转到项目的前一项
            public static int wdGoToAbsolute;               //(1) 同wdGoToFirst
            static wdGoToDirection()
            {
                wdGoToFirst = wdFormatInt(1);
                wdGoToLast = wdFormatInt(uint.MaxValue);
                wdGoToNext = wdFormatInt(2);
                wdGoToRelative = wdFormatInt(2);
                wdGoToPrevious = wdFormatInt(3);
                wdGoToAbsolute = wdFormatInt(1);
            }
        }
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff835487.aspx
        /// </summary>
        public abstract class wdUnits
        {
            /// <summary>
            /// Unit arguments for MoveDown, EndKey and HomeKey; they are set in the static
            /// constructor like the other constant classes.
            /// </summary>
            public static int wdCharacter;                  //(1)
            public static int wdWord;                       //(2)
            public static int wdSentence;                   //(3)
            public static int wdParagraph;                  //(4)
            public static int wdLine;                       //(5)
            public static int wdStory;                      //(6)
            public static int wdScreen;                     //(7)
            public static int wdSection;                    //(8)
            public static int wdColumn;                     //(9)
            public static int wdRow;                        //(10)
            public static int wdWindow;                     //(11)
            public static int wdCell;                       //(12)
            public static int wdCharacterFormatting;        //(13)
            public static int wdParagraphFormatting;        //(14)
            public static int wdTable;                      //(15)
            public static int wdItem;                       //(16)
            static wdUnits()
            {
                wdCharacter = wdFormatInt(1);
                wdWord = wdFormatInt(2);
                wdSentence = wdFormatInt(3);
                wdParagraph = wdFormatInt(4);
                wdLine = wdFormatInt(5);
                wdStory = wdFormatInt(6);
                wdScreen = wdFormatInt(7);
                wdSection = wdFormatInt(8);
                wdColumn = wdFormatInt(9);
                wdRow = wdFormatInt(10);
                wdWindow = wdFormatInt(11);
                wdCell = wdFormatInt(12);
                wdCharacterFormatting = wdFormatInt(13);
                wdParagraphFormatting = wdFormatInt(14);
                wdTable = wdFormatInt(15);
                wdItem = wdFormatInt(16);
            }
        }
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff838275.aspx
        /// </summary>
        public abstract class wdMovementType
        {
            /// <summary>
            /// Movement argument for MoveDown, EndKey and HomeKey: wdMove moves the insertion
            /// point, while wdExtend grows the selection to the new position.
            /// </summary>
            public static int wdMove;
            public static int wdExtend;
            static wdMovementType()
            {
                wdMove = wdFormatInt(0);
                wdExtend = wdFormatInt(1);
            }
        }
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/office/ff822332.aspx
        /// </summary>
        public abstract class wdFindWrap
        {
            /// <summary>
            /// Values for _Find.Wrap, which decide what a search does when it reaches the start or
            /// end of the document.
            /// </summary>
            public static int wdFindStop;       //(0) 在搜索到文档的起始或结束位置时停止搜索。
            public static int wdFindContinue;   //(1) 继续搜索文件的起始或结尾。
            public static int wdFindAsk;        //(2) 预达到文档起始或结尾时询问您是否继续搜索。
            static wdFindWrap()
            {
                wdFindStop = wdFormatInt(0);
                wdFindContinue = wdFormatInt(1);
                wdFindAsk = wdFormatInt(2);
            }
        }
        #endregion
    }
}
