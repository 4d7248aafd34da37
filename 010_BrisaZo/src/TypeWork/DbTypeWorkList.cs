/*
 * Loads every work kind with one query when constructed and keeps them sorted by name in Items.
 * ReloadItems replaces the whole list, so code holding the earlier list still sees the old data.
 * The filters pick work kinds by estimate system code, and FindTypeWorkName maps a stored work
 * name onto the list for one system.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCommon;
using BrisaZo.TypeSystem;
using DaNet25f.Data.SQL;

namespace BrisaZo.TypeWork
{
    public class DbTypeWorkList
    {
        /// <summary>
        /// Работы
        /// </summary>
        public List<DbTypeWork> Items { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeWorkList() => ReloadItems();


        /// <summary>
        /// Virtual so a subclass can narrow the query; it is read during construction, before any
        /// subclass constructor body runs.
        /// </summary>
        protected virtual string SelectSql =>
            $"SELECT [_IDRRef] Id, RTRIM(LTRIM([_Description])) Name, " +
            $"(SELECT [_Code] FROM [{EnvSettings.GetDbname()}].[dbo].[_Reference384] WHERE [_IDRRef] = [_Fld13182RRef]) TypeSystem " +
            $"FROM[{EnvSettings.GetDbname()}].[dbo].[_Reference35] ";

        /// <summary>
        /// Columns are read by position in SELECT order: id, name, system code (the _Code of the
        /// type system the reference points at); the first returned line is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadItems() => Items = new DaNet25fTextQuery(false).
            ExecuteLines(SelectSql).
            Skip(1).
            Select(i => new DbTypeWork
            {
                Id = Db.StringToUuid(i[0]),
                Name = i[1],
                TypeSystem = Db.StringToInteger(i[2])
            }).
            OrderBy(i => i.Name).
            ToList();

        /// <summary>
        /// Matches by the system's code, not its Id. For code 2 with withEmpty true, work kinds
        /// coded 2 or 0 are returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<DbTypeWork> FilterByTypeSystem(DbTypeSystem typeSystem, bool withEmpty = true) =>
            Items.Where(i => i.TypeSystem == typeSystem.TypeSystem || (withEmpty && i.TypeSystem == 0));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<DbTypeWork> FilterByTypeSystem(int typeSystem, bool withEmpty = true) =>
            Items.Where(i => i.TypeSystem == typeSystem || (withEmpty && i.TypeSystem == 0));

        public static readonly string Construction46 = "Строительные конструкции и работы";

        #region FIND BY TYPE SYSTEM

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsTypeWorkSame(string newTypeWork, string oldTypeWork)
        {
            //Сравниваем "как есть"
            if (newTypeWork == oldTypeWork) return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FindTypeWorkName(int typeSystem, string oldTypeWork)
        {
            var items = FilterByTypeSystem(typeSystem, false).ToList();

            // Полное и чистое соответствие
            var byFullMatch = items.FirstOrDefault(i => IsTypeWorkSame(i.Name, oldTypeWork));
            // A match whose Id is Guid.Empty also counts as not found, because the test compares
            // with default by Id.
            if (!byFullMatch.Equals(default(DbTypeWork))) return byFullMatch.Name;

            // Соответствие без учёта регистра и лишних пробелов: имя берётся из справочника
            var byName = items.FirstOrDefault(i => string.Equals(CaltabexLib16.Utils.PathUtils.NormalizeName(i.Name),
                CaltabexLib16.Utils.PathUtils.NormalizeName(oldTypeWork), System.StringComparison.OrdinalIgnoreCase));
            if (!byName.Equals(default(DbTypeWork))) return byName.Name;

            return oldTypeWork;
        }

        #endregion
    }
}
