/*
 * The other half of Word: it starts the word processor ("Word.Application") with its documents,
 * options and screen locker, and holds the late-bound helpers the wrappers call. Get reads a
 * property (with index arguments if given), Set writes one, M calls a method; the Da-prefixed ones
 * take the wrapper's name first and walk a dotted path such as "Range.Text". The constructors of
 * the partial collection and item wrappers are here too.
 */
using System.Reflection;
using FenroTro.DaSystem;

namespace FenroTro.BeldeVo
{
    public partial class Word
    {
        public Word() : base("Word.Application")
        {
            Locker = new ScreenLocker(this);
            _Docs = new _Documents(this, Property["Documents"]);
            _Ops = new _Options(this, Property["Options"]);
        }

        internal object Get(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, Daruma.BindClassPropertyGet, null, target, args);
        }

        internal void Set(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, Daruma.BindClassPropertySet, null, target, new object[] { value });
        }

        internal object M(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, Daruma.BindClassMethod, null, target, args);
        }

        internal object DaInvokeMethod(string owner, string name, Binder binder, object target, object[] args)
        {
            return target.GetType().InvokeMember(name, Daruma.BindClassMethod, binder, target, args);
        }

        internal object DaGet_Value(string owner, string path, object target)
        {
            foreach (string name in path.Split('.'))
                target = Get(target, name);
            return target;
        }

        internal void DaSetProperty(string owner, string path, object target, object value)
        {
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length - 1; i++)
                target = Get(target, names[i]);
            Set(target, names[names.Length - 1], value);
        }

        // The constructors of the collection and item wrappers: the owning Word and the raw object.
        public partial class _Cells { internal _Cells(Word word, object collection) : base(word, collection) { } }
        public partial class _Rows { internal _Rows(Word word, object collection) : base(word, collection) { } }
        public partial class _Columns { internal _Columns(Word word, object collection) : base(word, collection) { } }
        public partial class _Tables { internal _Tables(Word word, object collection) : base(word, collection) { } }
        public partial class _Fields { internal _Fields(Word word, object collection) : base(word, collection) { } }
        public partial class _Footnotes { internal _Footnotes(Word word, object collection) : base(word, collection) { } }
        public partial class _Endnotes { internal _Endnotes(Word word, object collection) : base(word, collection) { } }
        public partial class _Cell { internal _Cell(Word word, object item) : base(word, item) { } }
        public partial class _Column { internal _Column(Word word, object item) : base(word, item) { } }
        public partial class Row { internal Row(Word word, object item) : base(word, item) { } }
        public partial class _Table { internal _Table(Word word, object item) : base(word, item) { } }
        public partial class _Field { internal _Field(Word word, object item) : base(word, item) { } }
        public partial class _Footnote { internal _Footnote(Word word, object item) : base(word, item) { } }
        public partial class _Endnote { internal _Endnote(Word word, object item) : base(word, item) { } }
    }
}
