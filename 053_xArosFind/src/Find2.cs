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
        bool IS_KILLED_2 = false;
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
        }

        private void _FindForm_Disposed(object sender, EventArgs e)
        {
        }

        private void _FindForm_Activated(object sender, EventArgs e)
        {
        }

        void FindButtonBreak_SetEnabled()
        {
        }

        bool MatchWords(string text, string spec, bool whole, Like like, bool decode, bool equal)
        {
            return true;
        }

        public void FindInFind(ByField byField, string specimen, bool whole, AndOr and_or, Like like)
        {
        }

        public void Break()
        {
        }

        public void Continue()
        {
        }

        public void StopFind()
        {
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
            return true;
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

            var tmpStrings = _Specimen.Split(';');
            var nextList = lists[0];

            int count;

            // Each ';' segment is cut on '~~' if it holds a '~', and otherwise on '`'. One piece
            // becomes a one-part item of space-split words, while several pieces are each cut
            // again on '`' and '~' into at most two parts. So 'x~~a`b' yields [[x]] and [[a],[b]],
            // and an empty specimen yields no items.
            foreach (var item in tmpStrings.Select(p => p.Split(new string[] { p.Contains('~') ? "~~" : "`" }, StringSplitOptions.RemoveEmptyEntries)).SelectMany(i => i.Length == 1 ? i.Select(s => new string[][] { s.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) }) : i.Select(s => s.Split(new Char[2] { '`', '~' }, StringSplitOptions.RemoveEmptyEntries).Take(2).Select(x => x.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray()).ToArray()))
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

        ICaltabexConnection GetConnectionForFind()
        {
            return null;
        }

        string CpathNewFindSql(string field)
        {
            return string.Empty;
        }

        bool _StartFind()
        {
            return false;
        }

        void _KillFindConnection()
        {
        }


        public void _Kill()
        {
        }

        void _KillProcess()
        {

        }

        public void RestartFind()
        {
        }
    }
}
