/*
 * Keeps the settings and run state of one search over a table from Types.Tables: the search text,
 * field and target, whole-word, like and and/or options, a filter, a progress bar, the owner form,
 * and a connection and reader. Start takes all of these settings in one call, and Break, Continue,
 * StopFind and RestartFind are the public run controls. GenerateFindLists turns the search text
 * into four word lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ZalviRix.Find;

using EvtaVo.Data;

using FenroTro.DaData;
using Logger;

namespace xArosFind
{
    public class Find2
    {
        #region private
        bool IS_KILLED = false;
        bool IS_ABORT = false;
        bool IS_STARTED = false;
        bool IS_STARTED_PRESSED = false;
        bool IS_BREAK = false;
        bool IS_COMPLETED = false;
        bool IS_STOPPED = false;
        bool _FindButtonBreak = false;

        /// <summary>
        /// Search text that GenerateFindLists splits; it must not be null there, because Split is
        /// called on it directly.
        /// </summary>
        string _Specimen;
        string[] _FindArray0;

        readonly Form _FindForm;

        Guid _FindRootUse;
        uint _FindZoneUse;

        bool _WithPrice;

        DataTable _DataTable;

        ProgressBar _Progress;

        Types.Tables _FindTable;

        ByField _ByField;
        ByTarget _ByTarget;

        int _TypeSystem;
        Dictionary<string, object> _FindFilter;

        Like _Like;
        bool _Whole;
        AndOr _AndOr;

        IConnectionCover _FindConnection;
        IReaderCover _FindReader;

        #endregion

        /// <summary>
        /// Идентификатор вкладки индекса, вызвавшей диалог поиска
        /// </summary>
        public Guid IdParentFromIndexListForm = Guid.Empty;
        IndexItemResult _iir;


        public Find2(Form owner)
        {
            _FindForm = owner;
            if (_FindForm != null)
                _FindForm.Disposed += _FindForm_Disposed;
        }

        private void _FindForm_Disposed(object sender, EventArgs e)
        {
            _Kill();
        }

        private void _FindForm_Activated(object sender, EventArgs e)
        {
        }

        void FindButtonBreak_SetEnabled()
        {
        }

        /// <summary>
        /// Сравнение без учёта регистра: equal - весь текст, whole - целое слово, Left - начало
        /// слова, Like - вхождение. decode (скрытый текст) не расшифровывается.
        /// </summary>
        bool MatchWords(string text, string spec, bool whole, Like like, bool decode, bool equal)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            if (equal)
                return string.Equals(text.Trim(), spec, StringComparison.OrdinalIgnoreCase);
            var words = text.Split(new[] { ' ', ',', '.', ';', '(', ')', '-', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (whole)
                return words.Any(w => string.Equals(w, spec, StringComparison.OrdinalIgnoreCase));
            return like == Like.Left ? words.Any(w => w.StartsWith(spec, StringComparison.OrdinalIgnoreCase))
                : text.IndexOf(spec, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Слова первых частей образца: And - все в поле, Or и Else - хотя бы одно.</summary>
        bool MatchRow(DataRow row, string field, List<string> words)
        {
            string text = row.Table.Columns.Contains(field) ? Convert.ToString(row[field]) : null;
            Func<string, bool> match = w => MatchWords(text, w, _Whole, _Like, false, false);
            return _AndOr == AndOr.And ? words.All(match) : words.Any(match);
        }

        static string FieldName(ByField byField)
        {
            return byField == ByField.Code ? "CODE" : byField == ByField.Name ? "NAME" : "FULLNAME";
        }

        /// <summary>Поиск в найденном: в таблице остаются строки, подходящие и под новый образец.</summary>
        public void FindInFind(ByField byField, string specimen, bool whole, AndOr and_or, Like like)
        {
            if (_DataTable == null || string.IsNullOrWhiteSpace(specimen))
                return;
            _Specimen = specimen;
            _Whole = whole;
            _AndOr = and_or;
            _Like = like;
            var words = GenerateFindLists()[0];
            foreach (DataRow row in _DataTable.Rows.Cast<DataRow>().ToList())
                if (!MatchRow(row, FieldName(byField), words))
                    _DataTable.Rows.Remove(row);
        }

        public void Break()
        {
            IS_BREAK = true;
        }

        public void Continue()
        {
            IS_BREAK = false;
        }

        public void StopFind()
        {
            IS_STOPPED = true;
        }

        public bool Start(
            Types.Tables findTable,
            ByField byField, ByTarget byTarget,
            DataTable dataTable, string specimen, int typeSystem,
            Guid root, uint zone, bool withPrice, bool withBreak,
            bool whole, AndOr and_or, Like like,
            Dictionary<string, object> filter,
            ProgressBar progress)
        {
            _FindTable = findTable;
            _ByField = byField;
            _ByTarget = byTarget;
            _DataTable = dataTable;
            _Specimen = specimen;
            _TypeSystem = typeSystem;
            _FindRootUse = root;
            _FindZoneUse = zone;
            _WithPrice = withPrice;
            _FindButtonBreak = withBreak;
            _Whole = whole;
            _AndOr = and_or;
            _Like = like;
            _FindFilter = filter;
            _Progress = progress;
            return _StartFind();
        }

        void _Save()
        {
        }

        #region Кнопки
        void _SetButtons()
        {

        }
        #endregion

        #region Вспомогательные процедуры
        void _SetCursor()
        {

        }
        void _PrepareDataControls()
        {

        }

        void _ClearDataControls()
        {
        }
        #endregion

        List<string>[] GenerateFindLists()
        {
            // lists[0] gets the words of every first part, and lists[1] gets only the words of
            // single-part items. The second part of a pair goes wherever nextList points, and
            // nextList starts at lists[0].
            List<string>[] lists = new List<string>[4] { new List<string>(), new List<string>(), new List<string>(), new List<string>() };

            var specimenParts = _Specimen.Split(';');
            var nextList = lists[0];

            int count;

            // Each ';' segment is cut on '~~' if it holds a '~', and otherwise on '`'. One piece
            // becomes a one-part item of space-split words, while several pieces are each cut
            // again on '`' and '~' into at most two parts. So 'x~~a`b' yields [[x]] and [[a],[b]],
            // and an empty specimen yields no items.
            foreach (var item in specimenParts.Select(p => p.Split(new string[] { p.Contains('~') ? "~~" : "`" }, StringSplitOptions.RemoveEmptyEntries)).SelectMany(i => i.Length == 1 ? i.Select(s => new string[][] { s.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) }) : i.Select(s => s.Split(new Char[2] { '`', '~' }, StringSplitOptions.RemoveEmptyEntries).Take(2).Select(x => x.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray()).ToArray()))
            {
                // Take(2) keeps count at 1 or 2, except for 0 when a piece holds nothing but '`'
                // and '~' characters.
                switch (count = item.Length)
                {
                    case 1:
                    {
                        lists[0].AddRange(item[0]);
                        lists[1].AddRange(item[0]);
                        // A single part goes into both of the first two lists and sends the next
                        // pair's second part to lists[2]. For 'x~~a`b', x lands in lists[0] and
                        // lists[1], then a goes to lists[0] and b to lists[2].
                        nextList = lists[2];
                        continue;
                    }

                    case 2:
                        lists[0].AddRange(item[0]);
                        nextList.AddRange(item[1]);
                        // Contains here tests whole words of the second part, so only a standalone
                        // #CODE keeps nextList where it is; otherwise later pairs go to lists[3].
                        if (!item[1].Contains("#CODE"))
                            nextList = lists[3];
                        continue;

                    default:
                        if (count <= 0)
                        {
                            // An empty item also sends later second parts to lists[3].
                            nextList = lists[3];
                            continue;
                        }
                        continue;
                }
            }

            return lists;
        }

        /// <summary>
        /// Соединение базы, в которой лежит таблица поиска: пути ресурсов - база нормативов,
        /// C_PATH и индексы - база индексов, C_PATH_LIST - новая база индексов, REF_* - база
        /// справочников, остальное - основная база.
        /// </summary>
        ICaltabexConnection GetConnectionForFind()
        {
            var manager = ZalviRix.ArosManager.Default.ConnectionManager;
            if (manager == null)
                return null;
            switch (_FindTable)
            {
                case Types.Tables.R_PATH:
                case Types.Tables.X_PATH:
                case Types.Tables.M_PATH:
                    return manager.GetRbRegulationsConnectionCaltabex;
                case Types.Tables.C_PATH:
                case Types.Tables.LI_INDEX_ITEM_2:
                    return manager.RbIndConnectionCaltabex;
                case Types.Tables.C_PATH_NEW_FORMAT:
                    return manager.RbIndNewConnectionCaltabex;
                default:
                    return _FindTable.ToString().StartsWith("REF_") ? manager.RbMainConnectionCaltabex : manager.MainConnectionCaltabex;
            }
        }

        /// <summary>Кодификатор нового формата лежит в C_PATH_LIST.</summary>
        string CpathNewFindSql(string field)
        {
            return string.Format("SELECT ID, ID_PARENT, XDELETED, CODE, NAME, FULLNAME FROM C_PATH_LIST WHERE {0} IS NOT NULL", field);
        }

        /// <summary>Имя таблицы базы для вида поиска (коэффициенты и фирмы лежат в одной таблице).</summary>
        string FindTableName()
        {
            switch (_FindTable)
            {
                case Types.Tables.REF_KOEFF_COMMON:
                case Types.Tables.REF_KOEFF_DISMANTLING:
                    return "REF_KOEFF";
                case Types.Tables.REF_FIRM_CUSTOMER:
                case Types.Tables.REF_FIRM_CONTRACTOR:
                    return "REF_FIRM";
                default:
                    return _FindTable.ToString();
            }
        }

        /// <summary>
        /// Читает строки таблицы (с условиями фильтра как параметрами), отбрасывает удалённые, чужой
        /// системы типов и лежащие вне корня, и кладёт в таблицу результата подходящие под образец.
        /// false - искать нечего или не в чем.
        /// </summary>
        bool _StartFind()
        {
            IS_STARTED = true;
            IS_COMPLETED = IS_STOPPED = IS_BREAK = false;
            if (string.IsNullOrWhiteSpace(_Specimen) || _DataTable == null || _FindTable == Types.Tables.NULL)
                return false;
            var words = GenerateFindLists()[0];
            string field = FieldName(_ByField);
            var connection = GetConnectionForFind();
            _FindConnection = connection == null ? null : connection.Cover;
            if (_FindConnection == null)
            {
                Log.Info("Поиск: нет соединения с базой таблицы " + _FindTable);
                return false;
            }

            var filter = _FindFilter ?? new Dictionary<string, object>();
            string sql = _FindTable == Types.Tables.C_PATH_NEW_FORMAT ? CpathNewFindSql(field)
                : "SELECT * FROM " + FindTableName() + " WHERE 1 = 1";
            sql += string.Concat(filter.Keys.Select((k, i) => " AND " + k + " = @f" + i));
            DataTable rows = _FindConnection.SimpleSelect(sql, filter.Values.Select((v, i) => new { v, i }).ToDictionary(p => "f" + p.i, p => p.v),
                r => { var t = new DataTable(); t.Load(r); return t; });

            var parents = rows.Columns.Contains("ID_PARENT") && rows.Columns.Contains("ID")
                ? rows.Rows.Cast<DataRow>().Where(r => r["ID"] is Guid).ToDictionary(r => (Guid)r["ID"], r => r["ID_PARENT"] as Guid?)
                : null;
            if (_DataTable.Columns.Count == 0)
                foreach (DataColumn column in rows.Columns)
                    _DataTable.Columns.Add(column.ColumnName, column.DataType);
            if (_Progress != null)
            {
                _Progress.Maximum = rows.Rows.Count;
                _Progress.Value = 0;
            }

            foreach (DataRow row in rows.Rows)
            {
                if (_FindButtonBreak)
                    Application.DoEvents();
                while (IS_BREAK && !IS_STOPPED && !IS_KILLED)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                if (IS_STOPPED || IS_KILLED)
                    break;
                if (_Progress != null)
                    _Progress.Value++;
                if (rows.Columns.Contains("XDELETED") && row["XDELETED"] != DBNull.Value && Convert.ToBoolean(row["XDELETED"]))
                    continue;
                if (_TypeSystem > 0 && rows.Columns.Contains("TYPE_SYSTEM") && row["TYPE_SYSTEM"] != DBNull.Value && Convert.ToInt32(row["TYPE_SYSTEM"]) != _TypeSystem)
                    continue;
                if (_FindRootUse != Guid.Empty && parents != null && !UnderRoot(row["ID"] as Guid?, parents))
                    continue;
                if (MatchRow(row, field, words))
                    _DataTable.Rows.Add(_DataTable.Columns.Cast<DataColumn>().Select(c => rows.Columns.Contains(c.ColumnName) ? row[c.ColumnName] : null).ToArray());
            }
            IS_COMPLETED = !IS_STOPPED && !IS_KILLED;
            IS_STARTED = false;
            return true;
        }

        /// <summary>Лежит ли запись под корнем поиска (по цепочке ID_PARENT; сам корень не в счёт).</summary>
        bool UnderRoot(Guid? id, Dictionary<Guid, Guid?> parents)
        {
            var seen = new HashSet<Guid>();
            while (id.HasValue && parents.TryGetValue(id.Value, out id) && seen.Add(id ?? Guid.Empty))
                if (id == _FindRootUse)
                    return true;
            return false;
        }

        void _KillFindConnection()
        {
            if (_FindReader != null)
                _FindReader.Dispose();
            _FindReader = null;
            _FindConnection = null;
        }


        public void _Kill()
        {
            IS_KILLED = true;
            _KillFindConnection();
        }

        void _KillProcess()
        {

        }

        public void RestartFind()
        {
            if (_DataTable != null)
                _DataTable.Rows.Clear();
            IS_KILLED = false;
            _StartFind();
        }
    }
}
