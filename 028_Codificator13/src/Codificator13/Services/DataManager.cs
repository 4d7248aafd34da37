/*
 * Holds the PostgreSQL text used to read the codifier tree from c_path_list, plus the region and
 * year lists that scope it, together with the manager that fills tree groups. Every tree query
 * returns the same columns: ID, Code, a numeric Name, XPARENT, XORDER, an expanded flag, a
 * constant false IsLeaf, region and year. The expanded flag is true when a live child row exists.
 * Each complete query drops rows whose xdeleted is 1 and sorts by xorder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Codificator13.Annotations;
using Codificator13.ViewModel;
using System.Resources;
using ZalviRix.Codificator13;
using EvtaVo.Data;
using xArosLib.Db;

namespace Codificator13.Services
{
    /// <summary>
    /// Загрузка данных из БД
    /// </summary>
    public class DataManager
    {

        /// <summary>
        /// Root rows are those whose XPARENT is null or the empty GUID. Name is the numeric value
        /// of the first 12 characters of name, so a name starting 000123456789 gives 123456789. The
        /// expanded subquery looks for a child whose xdeleted is not 1, with null counted as 0. The
        /// text stops inside the WHERE clause, and the filters that follow are appended to it.
        /// </summary>
        public static readonly string QueryGetRootSql = "select ID, Code, to_number(Left(\"name\"::text, 12), '999999999999') as Name, XPARENT, XORDER, (exists(select ID from c_path_list where xparent = a.Id and coalesce(xdeleted, 0)<> coalesce(1, 0))) as expanded, False as IsLeaf,region,year from c_path_list as a where((xparent = '00000000-0000-0000-0000-000000000000' or xparent IS null) ";
        /// <summary>
        /// Same columns as QueryGetRootSql, but here the root condition is closed and also admits
        /// the three fixed IDs listed below, whatever their parent is.
        /// </summary>
        public static readonly string QueryGetRootSqlToNewCodificator = "select ID, Code, to_number(Left(\"name\"::text, 12), '999999999999') as Name, XPARENT, XORDER, (exists(select ID from c_path_list where xparent = a.Id and coalesce(xdeleted, 0)<> coalesce(1, 0))) as expanded, False as IsLeaf,region,year from c_path_list as a where ((xparent = '00000000-0000-0000-0000-000000000000' or xparent IS null)" 
        //для корней "РЕЕСТРЫ ТЕРРИТОРИЙ" пользовательского региона и "НОМЕНКЛАТУРНАЯ ГРУППА ЕМУ","ОБЩАЯ НОМЕНКЛАТУРНАЯ ГРУППА"
                 + "OR id in('00000040-fefe-000d-0004-000200000100','00000000-ffff-ffff-ffff-000200000003','00000000-ffff-ffff-ffff-000000000003'))";


        /// <summary>
        /// Roots of one region and year: {0} is the region name, quoted, and {1} is the year,
        /// inserted unquoted as a number. Deleted rows are excluded and roots are sorted by xorder.
        /// </summary>
        public static readonly string QueryGetRootOne = QueryGetRootSql + "and region = '{0}' and year = {1} and (coalesce(xdeleted, 0)<> coalesce(1, 0)) ORDER BY xorder";
        /// <summary>
        /// Starts with union, so it only makes sense appended after another root query. It adds
        /// roots of every region whose c_params parameter holds, at the jsonb path databaseInfo,
        /// codificator, 1, exactly the object with value 1 and type integer, and it has no year
        /// filter.
        /// </summary>
        internal static readonly string QueryGetRootNew = " union " + QueryGetRootSqlToNewCodificator +
            "and region in(select region from c_params where(parameter #> '{databaseInfo, codificator, 1}') = '{\"value\": 1, \"type\": \"integer\"}') and(coalesce(xdeleted, 0) <> coalesce(1, 0)) ORDER BY xorder";

        /// <summary>
        /// Unions the one-region roots of QueryGetRootOne with the extended root set for the same
        /// region and year. Both halves share {0} and {1}, but in this half the year is quoted as
        /// text.
        /// </summary>
        internal static readonly string QueryGetRootNewOne = QueryGetRootOne + " union " + QueryGetRootSqlToNewCodificator +
            "and region='{0}' and year='{1}' and (coalesce(xdeleted, 0) <> coalesce(1, 0)) ORDER BY xorder";

        /// <summary>
        /// {0} is a whole SQL condition placed in the WHERE clause, {1} is the region and {2} is
        /// the numeric year. Distinct drops any duplicate rows that condition produces.
        /// </summary>
        private static readonly string QueryGetGroupOne = "select distinct ID, Code, " +
                                                "to_number(Left(\"name\"::text, 12), '999999999999') as Name, " +
                                                "XPARENT, XORDER, "+
                                                "(exists(select ID from c_path_list where xparent = a.Id and coalesce(xdeleted, 0)<> coalesce(1, 0))) as expanded, False as IsLeaf,region,year from c_path_list as a where {0}   and region='{1}' and year={2} and (coalesce(xdeleted, 0)<> coalesce(1, 0)) ORDER BY xorder";


        private readonly string QueryGetGroup;

        /// <summary>
        /// The rank column puts the fixed-ID region first, then the other regions sorted by name.
        /// Regions are matched to C_PATH_LIST by name, not by ID, and a row counts as live here
        /// only when XDELETED is null. The literal Regions column tags every row.
        /// </summary>
        internal const string QueryNeedRegions = "SELECT 'Regions' as Regions, NAME, ID FROM ( " +
      " Select 1 as rank, " +
      " a.NAME, a.ID from REF_REGION_LIST A where " +
      " a.XDELETED is Null and " +
      " a.id='{00000001-0000-0000-0000-000000000000}' " +
      " UNION " +
      " Select 2 as rank, b.NAME, b.ID from REF_REGION_LIST b where " +
      " b.XDELETED is Null and " + //минус пользовательский регион
      " b.Name in (select distinct region from C_PATH_LIST where XDELETED is Null) and b.name<>'Пользовательские кодификаторы'" + //нужны только те регионы с которыми в кодификаторе 13б что то есть
      ") dt ORDER BY rank, name"; //названия всех регионов

        /// <summary>
        /// Each year value for region {0} is cut to its first four characters and parsed as a
        /// four-digit number, so the text 2019 yields 2019. Years come back distinct and ascending,
        /// and the literal Years column tags each row.
        /// </summary>
        internal const string QueryYears = "Select 'Years' as Years, " +
            "A.year AS year from (select distinct to_number(Left(year::text, 4), '9999') as year " +
            "from C_PATH_LIST where region='{0}' and  XDELETED is Null " +
            ") A ORDER BY A.year"; 


        private WhatLoad whatLoad;
        private IVM_SimpleGroup curData;

        private readonly List<DispatcherOperation> dispatcherOperations = new List<DispatcherOperation>();

        /// <summary>
        /// Names the kind of data a load pass handles; GetWhat turns a string into one of these
        /// values.
        /// </summary>
        public enum WhatLoad
        {
            Groups,
            Roots,
            Items,
            SetDefault,
            NewRoots,
            Regions,
            Years,
            Groups2,
            Items2,
        }


        /// <summary>
        /// Вернуть коннект для текущего корня или НЕТ соединения
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EvtaVo.Data.ICaltabexConnection cnnReg_Get2(Guid guid, bool needOpen)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhatLoad GetWhat(string what)
        {
            return default(WhatLoad);
        }

        public DataManager()
        {
            
        }

        public static DataManager Default => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNewCodificatorGroups(IDbCodificatorConnection connection, Guid id) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNewCodificatorItemss(IDbCodificatorConnection connection, Guid id) => null;

        

        /// <summary>
        /// Новый Id
        /// </summary>
        public static string NewGuid
        {
            get { return null; }
        }

        public static string EmptyGuid => null;

        public bool IsBusy => true;

        /// <summary>
        /// Загрузка данных
        /// </summary>
        /// <param name="vm">Группа которую нужно заполнить</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadData(IVM_SimpleGroup vm)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsOldRegion(IVM_SimpleItem _curData)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToDefault()
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearOld()
        {
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _onEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveRec(Guid guid)
        {
         
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateRec(Guid guid)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRec(Guid parentId, Guid guid, bool setSelected)
        {
           
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool _onRecord(object[] arg)
        {
           
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddWayUpIfIsGroup(IVM_SimpleItem vm)
        {
            
        }

        private readonly List<object> list = new List<object>();


        private bool locked = false;

        /// <summary>
        /// Группа в загрузке
        /// </summary>
        public bool InLoading(
            [NotNull] IVM_SimpleGroup group
            )
        {
            return true;
        }


        private int childCount;
        /// <summary>
        /// Удаление из списка текущих
        /// </summary>
        public void RemoveFromLoadList(object o, bool withCouunition = false)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(IVM_SimpleGroup group, IVM_SimpleItem item, bool containsCheck = true)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICollectionView GetWithoutItem(object items)
        {
            return null;
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Guid> GetParents(Guid id, Guid idRoot, List<Guid> groupVms)
        {
           
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Guid GetGroup(DataRow row)
        {
            
            return Guid.Empty;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Guid get_Root(DataRow row)
        {
            
            return Guid.Empty;
        }

        private IBackgroundExecuter currentExecuter;
        /// <summary>
        /// Captured once, when the type is first initialized, so DataManager must not be touched
        /// before a WPF Application exists. Application.Current is null at that point, and
        /// initializing this field would throw, leaving the type unusable.
        /// </summary>
        public static Dispatcher dispatcher = Application.Current.Dispatcher;

    }
}
