/*
 * Loads all estimate system types with one query on construction and keeps them in Items sorted by
 * display order. Subclasses change only SelectSql, so they reuse the same loading and lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCommon;
using DaNet25f.Data.SQL;

namespace BrisaZo.TypeSystem
{
    public class DbTypeSystemList
    {
        public List<DbTypeSystem> Items { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeSystemList() => ReloadItems();
        
        /// <summary>
        /// Called from the constructor through ReloadItems, so an override runs before the subclass
        /// constructor body and must rely on no instance state.
        /// </summary>
        protected virtual string SelectSql => $"SELECT [_IDRRef] Id, RTRIM(LTRIM([_Description])) Name, [ОчередностьПоказам] [Order], [_Code] TypeSystem, [EnableIn] " +
                $"FROM[{EnvSettings.GetDbname()}].[dbo].[_Reference384] ";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadItems() => Items = new DaNet25fTextQuery(false).
            ExecuteLines(SelectSql).
            Skip(1).
            Select(i => new DbTypeSystem
            {
                Id = Db.StringToUuid(i[0]),
                Name = i[1],
                Order = Db.StringToInteger(i[2]),
                TypeSystem = Db.StringToInteger(i[3]),
                EnableIn = i[4]
            }).
            OrderBy(i => i.Order).
            ToList();

        /// <summary>
        /// When no Id matches, returns default(DbTypeSystem) with a null Name, not Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeSystem GetItem(Guid id) => Items.FirstOrDefault(i => i.Id == id);

        /// <summary>
        /// If several types share a code, the first in display order wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeSystem GetItem(int typeSystem) => Items.FirstOrDefault(i => i.TypeSystem == typeSystem);
    }
}
