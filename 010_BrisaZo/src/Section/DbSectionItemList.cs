/*
 * Loads sections from the year database into a shared singleton list, adds a section when no live
 * one has the same description and type system, and signals reloads to listeners. ReloadItems must
 * run before Items, NotDeleted, GetItem, Exists or InsertIfNotExists is used, because the list
 * starts as null. A subclass can supply its own query through SelectSql. The insert path reloads
 * without raising Reloaded, while a plain ReloadItems call raises it by default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DaNet25f.Data;

namespace BrisaZo.Section
{
    public class DbSectionItemList
    {
        /// <summary>
        /// Null until the first ReloadItems.
        /// </summary>
        private List<DbSectionItem> _items;

        /// <summary>
        /// Событие возникающее после загрузки списка справочника Участки и цехи.
        /// </summary>
        private static readonly ArosCommon.FastSmartWeakEvent<EventHandler> ReloadedEvent = new ArosCommon.FastSmartWeakEvent<EventHandler>();

        /// <summary>
        /// Protected so that callers use Instance while subclasses can still derive from the list.
        /// </summary>
        protected DbSectionItemList()
        {
        }

        public List<DbSectionItem> Items
        {
            get { return _items; }
            private set { _items = value; }
        }

        /// <summary>
        /// Выбрать из списка все неудаленные элементы
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DbSectionItem> NotDeleted
        {
            get
            {
                // Filters lazily over the current list on each enumeration.
                return _items.Where(i => i.IsDeleted == false);
            }
        }

        /// <summary>
        /// A replacement query must return the ID, NAME, TYPE_SYSTEM and DELETED columns.
        /// </summary>
        protected virtual string SelectSql
        {
            get
            {
                return Properties.Resources.SectionSelectSql;
            }
        }

        /// <summary>
        /// With needRefresh true, the default, Reloaded fires once the new list is in place.
        /// </summary>
        public void ReloadItems(bool needRefresh = true)
        {
            _items = new List<DbSectionItem>();

            using (DataTable dt = YearDbHelper.ExecuteAsTable(SelectSql))
            {
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        DbSectionItem item = new DbSectionItem();

                        item.Id = DataConvert.ParseGuid(row["ID"]);
                        item.Description = Convert.ToString(row["NAME"]);
                        // A null TYPE_SYSTEM makes Convert.ToInt32 throw, so the list stays partly
                        // filled.
                        item.TypeSystem = Convert.ToInt32(row["TYPE_SYSTEM"]);
                        item.IsDeleted = DataConvert.ParseBool(row["DELETED"]);

                        _items.Add(item);
                    }
                }
            }

            if (needRefresh)
            {
                RaiseThemeChangedEvent();
            }
        }

        /// <summary>
        /// A missing id gives default(DbSectionItem): empty Guid, null description, TypeSystem 0.
        /// </summary>
        public DbSectionItem GetItem(Guid id)
        {
            return _items.FirstOrDefault(i => i.Id.Equals(id));
        }

        /// <summary>
        /// Same lookup as GetItem but always against the shared instance.
        /// </summary>
        public static DbSectionItem FindSectionById(Guid id)
        {
            return DbSectionItemList.Instance.Items.FirstOrDefault(i => i.Id.Equals(id));
        }

        public static DbSectionItemList Instance { get; private set; }

        static DbSectionItemList()
        {
            Instance = new DbSectionItemList();
        }

        /// <summary>
        /// Сравнить две строки без учета регистра
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private static bool CompareString(string s1, string s2)
        {
            string t1 = s1.ToLower();
            string t2 = s2.ToLower();

            return t1.Equals(t2);
        }

        /// <summary>
        /// True only for a non-deleted item whose description matches ignoring case and whose
        /// TypeSystem is equal.
        /// </summary>
        public static bool Exists(string name, int typeSystem)
        {
            return DbSectionItemList.Instance.Items.Any(item => item.IsDeleted == false && CompareString(name, item.Description) && item.TypeSystem == typeSystem);
        }

        public static void InsertIfNotExists(string name, int typeSystem)
        {
            bool found = DbSectionItemList.Instance.Items.Any(item => item.IsDeleted == false && CompareString(name, item.Description) && item.TypeSystem == typeSystem);

            if (found)
                return;

            Guid id = Guid.NewGuid(); // новый идентификатор для элемента списка

            // The new code is the table's highest code plus one;
            // Nomenclature.IDRRef.TypeSystemListItem turns the type-system number into a reference
            // id. The name is the description; [_Fld1198RRef] gets the empty reference.
            string sql =
                string.Format(
                    "INSERT INTO [_Reference205] ([_IDRREF], [_Marked], [_Code], [_Description], [_Fld6460RRef], [_Fld1198RRef], [_VERSION]) " +
                    "VALUES (X'{0}', {1}, '{2}', N'{5}', X'{3}', X'{4}', 0)",
                    DataConvert.UuidAsString(id),
                    IBPersistentValue.FalseValue,
                    IBPersistentValue.CreateIntValue(YearDbHelper.GetIntLastCodeFromExternalTable("_Reference205", "_Code") + 1,
                        "_Reference205", "_Code"),
                    DataConvert.UuidAsString(Nomenclature.IDRRef.TypeSystemListItem(typeSystem)),
                    DataConvert.UuidAsString(Guid.Empty),
                    name.Replace("'", "''"));

            YearDbHelper.ExecuteNonQuery(sql);

            // обновить внутренний список
            DbSectionItemList.Instance.ReloadItems(needRefresh: false);
        }

        /// <summary>
        /// Subscriptions are held weakly through ReloadedEvent.
        /// </summary>
        public static event EventHandler Reloaded
        {
            add { ReloadedEvent.Add(value); }
            remove { ReloadedEvent.Remove(value); }
        }

        /// <summary>
        /// Raises with a null sender and null arguments.
        /// </summary>
        private static void RaiseThemeChangedEvent()
        {
            var handler = ReloadedEvent.Raise;
            if (handler != null)
                handler(null, null);
        }
    }
}
