/*
 * Loads the staff list from the year database into memory and adds or soft-deletes staff there. A
 * single shared instance, created by the static constructor, holds the list. Callers must run
 * ReloadItems before anything reads Items, or Items is null. The static InsertIfNotExists and
 * DeleteItem methods write to the database and then reload that instance. A weak static Changed
 * event lets listeners subscribe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ArosCommon.Helpers;
using DaNet25f.Data;
using Logger;

namespace BrisaZo.Staff
{
    /// <summary>
    /// Список сотрудников
    /// </summary>
    public class DbStaffList
    {
        /// <summary>
        /// Weak event store behind Changed, so subscribers are not kept alive by this static field.
        /// </summary>
        private static readonly ArosCommon.FastSmartWeakEvent<EventHandler> ChangedEvent = new ArosCommon.FastSmartWeakEvent<EventHandler>();

        /// <summary>
        /// Protected so that outside code uses Instance rather than building separate lists.
        /// </summary>
        protected DbStaffList()
        {
        }

        /// <summary>
        /// Stays null until ReloadItems runs for the first time.
        /// </summary>
        public List<DbStaffItem> Items { get; private set; }

        public void ReloadItems()
        {
            // Builds a new list and assigns it before reading, so a null table leaves an empty
            // list, not the old entries.
            Items = new List<DbStaffItem>();

            using (DataTable dt = YearDbHelper.ExecuteAsTable(Properties.Resources.StaffSelectSql))
            {
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        DbStaffItem item = new DbStaffItem();

                        // Reads the ID, NAME and DELETED columns that the select query must
                        // return.
                        item.Id = DataConvert.ParseGuid(row["ID"]);
                        item.Name = Convert.ToString(row["NAME"]);
                        item.IsDeleted = DataConvert.ParseBool(row["DELETED"]);

                        Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Выбрать из списка все неудаленные элементы
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DbStaffItem> NotDeleted()
        {
            // Lazily filtered, so the result reflects whichever list Items holds when it is
            // enumerated.
            return Items.Where(i => i.IsDeleted == false);
        }

        public static DbStaffList Instance { get; private set; }

        /// <summary>
        /// Runs once per AppDomain, so every caller shares this one instance; its Items is still
        /// null here.
        /// </summary>
        static DbStaffList()
        {
            Instance = new DbStaffList();
        }

        /// <summary>
        /// Сравнить две строки без учета регистра
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private static bool CompareString(string s1, string s2)
        {
            // Both arguments must be non-null; the match ignores case, so "Ivanov" equals
            // "IVANOV".
            string t1 = s1.ToLower();
            string t2 = s2.ToLower();

            return t1.Equals(t2);
        }

        /// <summary>
        /// Если в списке сотрудников не найдено заданное имя - добавить имя в базу
        /// </summary>
        /// <param name="staff"></param>
        public static void InsertIfNotExists(string staff)
        {
            // Null, empty or whitespace-only names are ignored and nothing is written.
            if (NullStringHelper.IsNullOrWhiteSpace(staff)) return;

            // Only entries not marked deleted count, so a name that matches only a deleted entry
            // is inserted again.
            bool found = DbStaffList.Instance.Items.Any(item => item.IsDeleted == false && CompareString(staff, item.Name));

            if (found) return;

            Guid id = Guid.NewGuid(); // новый идентификатор для элемента списка

            // The new code is the table's highest code plus one, and single quotes in the name are
            // doubled for the SQL literal.
            string sql =
                string.Format(
                    "INSERT INTO [_Reference166] ([_IDRREF], [_Marked], [_Code], [_Fld1005], [_VERSION]) " +
                    "VALUES (X'{0}', {1}, '{2}', N'{3}', 0)",
                    DataConvert.UuidAsString(id),
                    IBPersistentValue.FalseValue,
                    IBPersistentValue.CreateIntValue(YearDbHelper.GetIntLastCodeFromExternalTable("_Reference166", "_Code") + 1,
                        "_Reference166", "_Code"),
                    staff.Replace("'", "''"));

            // The list is reloaded after the write so that a repeat call with the same name finds
            // the new row.
            YearDbHelper.ExecuteNonQuery(sql);

            // обновить внутренний список
            DbStaffList.Instance.ReloadItems();
            RaiseChangedEvent();
        }

        /// <summary>
        /// Установить признак удаления
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteItem(Guid id)
        {
            // Only sets the marked flag; the row stays and reloads with IsDeleted set.
            string sql =
                string.Format("UPDATE [_Reference166] SET [_Marked] = {0} WHERE [_IDRREF] = X'{1}'",
                    IBPersistentValue.TrueValue,
                    DataConvert.UuidAsString(id));

            YearDbHelper.ExecuteNonQuery(sql);

            // обновить внутренний список
            DbStaffList.Instance.ReloadItems();
            RaiseChangedEvent();
        }

        public DbStaffItem Find(string byName)
        {
            // Exact, case-sensitive match that also returns deleted entries; the empty item if the
            // list was never loaded or holds no such name.
            return Items == null ? default(DbStaffItem) : Items.FirstOrDefault(i => i.Name.Equals(byName));
        }

        public DbStaffItem Find(Guid byId)
        {
            return Items == null ? default(DbStaffItem) : Items.FirstOrDefault(i => i.Id.Equals(byId));
        }

        public static event EventHandler Changed
        {
            add { ChangedEvent.Add(value); }
            remove { ChangedEvent.Remove(value); }
        }

        /// <summary>
        /// Raises with a null sender and null arguments.
        /// </summary>
        private static void RaiseChangedEvent()
        {
            var handler = ChangedEvent.Raise;
            if (handler != null)
                handler(null, null);
        }
    }
}
