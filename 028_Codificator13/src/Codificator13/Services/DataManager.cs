/*
 * Holds the PostgreSQL text used to read the codifier tree from c_path_list, plus the region and
 * year lists that scope it, together with the manager that fills tree groups. Every tree query
 * returns the same columns: ID, Code, Name, ID_PARENT, the code as XORDER, an expanded flag, a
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
using System.Windows.Data;
using Codificator13.Model;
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
        /// Root rows are those whose ID_PARENT is null or the empty GUID. Name is the name column.
        /// The expanded subquery looks for a child whose xdeleted is not 1, with null counted as 0. The
        /// text ends after the root condition, and the filters that follow are appended to it. Code
        /// stands as XORDER, the order of the rows.
        /// </summary>
        public static readonly string QueryGetRootSql = "select ID, Code, \"name\" as Name, ID_PARENT, Code as XORDER, (exists(select ID from c_path_list where id_parent = a.Id and coalesce(xdeleted, 0)<> coalesce(1, 0))) as expanded, False as IsLeaf,region,year from c_path_list as a where(id_parent = '00000000-0000-0000-0000-000000000000' or id_parent IS null) ";
        /// <summary>
        /// Same columns as QueryGetRootSql, but here the root condition is closed and also admits
        /// the three fixed IDs listed below, whatever their parent is.
        /// </summary>
        public static readonly string QueryGetRootSqlToNewCodificator = "select ID, Code, \"name\" as Name, ID_PARENT, Code as XORDER, (exists(select ID from c_path_list where id_parent = a.Id and coalesce(xdeleted, 0)<> coalesce(1, 0))) as expanded, False as IsLeaf,region,year from c_path_list as a where ((id_parent = '00000000-0000-0000-0000-000000000000' or id_parent IS null)" 
        //для корней "РЕЕСТРЫ ТЕРРИТОРИЙ" пользовательского региона и "НОМЕНКЛАТУРНАЯ ГРУППА ЕМУ","ОБЩАЯ НОМЕНКЛАТУРНАЯ ГРУППА"
                 + "OR id in('00000040-fefe-000d-0004-000200000100','00000000-ffff-ffff-ffff-000200000003','00000000-ffff-ffff-ffff-000000000003'))";


        /// <summary>
        /// Roots of one region and year: the parameters @region (the region name) and @year.
        /// Deleted rows are excluded and roots are sorted by xorder.
        /// </summary>
        public static readonly string QueryGetRootOne = QueryGetRootSql + "and region = @region and year = @year and (coalesce(xdeleted, 0)<> coalesce(1, 0)) ORDER BY xorder";
        /// <summary>
        /// Starts with union, so it only makes sense appended after another root query. It adds
        /// roots of every region whose c_params parameter holds, at the jsonb path databaseInfo,
        /// codificator, 1, exactly the object with value 1 and type integer, and it has no year
        /// filter.
        /// </summary>
        internal static readonly string QueryGetRootNew = " union " + QueryGetRootSqlToNewCodificator +
            "and region in(select region from c_params where(parameter #> '{databaseInfo, codificator, 1}') = '{\"value\": 1, \"type\": \"integer\"}') and(coalesce(xdeleted, 0) <> coalesce(1, 0)) ORDER BY xorder";

        /// <summary>
        /// Unions the one-region roots of QueryGetRootOne, without its ORDER BY, with the extended
        /// root set for the same region and year; the union is sorted at its end. Both halves share
        /// @region and @year.
        /// </summary>
        internal static readonly string QueryGetRootNewOne = QueryGetRootOne.Replace(" ORDER BY xorder", "") + " union " + QueryGetRootSqlToNewCodificator +
            "and region=@region and year=@year and (coalesce(xdeleted, 0) <> coalesce(1, 0)) ORDER BY xorder";

        /// <summary>
        /// {0} is a whole SQL condition placed in the WHERE clause, @region is the region and @year
        /// the numeric year. Distinct drops any duplicate rows that condition produces.
        /// </summary>
        private static readonly string QueryGetGroupOne = "select distinct ID, Code, " +
                                                "\"name\" as Name, " +
                                                "ID_PARENT, Code as XORDER, "+
                                                "(exists(select ID from c_path_list where id_parent = a.Id and coalesce(xdeleted, 0)<> coalesce(1, 0))) as expanded, False as IsLeaf,region,year from c_path_list as a where {0}   and region=@region and year=@year and (coalesce(xdeleted, 0)<> coalesce(1, 0)) ORDER BY xorder";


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
        /// Each year value for region @region is cut to its first four characters and parsed as a
        /// four-digit number, so the text 2019 yields 2019. Years come back distinct and ascending,
        /// and the literal Years column tags each row.
        /// </summary>
        internal const string QueryYears = "Select 'Years' as Years, " +
            "A.year AS year from (select distinct to_number(Left(year::text, 4), '9999') as year " +
            "from C_PATH_LIST where region=@region and  XDELETED is Null " +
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
            // The ways AssignService fills a record: from a template, as a copy, pasted, edited
            // into place, added beside its source, from a template below it.
            Template,
            Copy,
            Paste,
            EditTo,
            Add,
            TemplateTo,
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
            WhatLoad load;
            return Enum.TryParse(what, out load) ? load : default(WhatLoad);
        }

        public DataManager()
        {
            QueryGetGroup = QueryGetGroupOne;
        }

        public static DataManager Default { get; } = new DataManager();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNewCodificatorGroups(IDbCodificatorConnection connection, Guid id) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNewCodificatorItemss(IDbCodificatorConnection connection, Guid id) => null;

        

        /// <summary>
        /// Новый Id
        /// </summary>
        public static string NewGuid
        {
            get { return Guid.NewGuid().ToString(); }
        }

        public static string EmptyGuid => Guid.Empty.ToString();

        public bool IsBusy => currentExecuter != null && currentExecuter.IsBusy;

        /// <summary>
        /// Загрузка данных
        /// </summary>
        /// <param name="vm">Группа которую нужно заполнить</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadData(IVM_SimpleGroup vm)
        {
            // The root's children are the regions, a region's the years, a year's the root rows of
            // its region and year (with the extended roots in the user region), and a row's its
            // child rows.
            string sql;
            IVM_Codificator area = vm as IVM_Codificator;
            switch (vm.Type)
            {
                case EnumItemType.itRootHeader:
                    whatLoad = WhatLoad.Regions;
                    sql = QueryNeedRegions;
                    break;
                case EnumItemType.itRegion:
                    whatLoad = WhatLoad.Years;
                    sql = QueryYears;
                    break;
                case EnumItemType.itYear:
                    whatLoad = IsOldRegion(vm) ? WhatLoad.Roots : WhatLoad.NewRoots;
                    sql = whatLoad == WhatLoad.Roots ? QueryGetRootOne : QueryGetRootNewOne;
                    break;
                default:
                    whatLoad = WhatLoad.Groups;
                    sql = string.Format(QueryGetGroup, "id_parent = '" + vm.ID + "'");
                    break;
            }
            curData = vm;
            list.Add(vm);
            ClearOld();
            // The region's name and the year go as parameters: a name may hold an apostrophe.
            Dictionary<string, object> parameters = area == null ? null : new Dictionary<string, object> { { "region", area.Region }, { "year", area.Year } };
            currentExecuter = vm.Root.Connection.Execute(sql, parameters, _onRecord, _onEnd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsOldRegion(IVM_SimpleItem _curData)
        {
            return !_curData.ВПользовательскомРегионе();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToDefault()
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearOld()
        {
            childCount = 0;
            foreach (IDisposable item in curData.Items.OfType<IDisposable>().ToArray())
                item.Dispose();
            curData.Items.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _onEnd()
        {
            curData.Loaded = true;
            curData.ChildCount = childCount;
            curData.HasItems = childCount > 0;
            RemoveFromLoadList(curData);
            curData.InvalidateColections();
        }

        /// <summary>
        /// Takes the record's items out of the loaded trees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveRec(Guid guid)
        {
            foreach (IVM_SimpleItem vm in AllItems.GetElementsFromAll(guid))
            {
                vm.Parent?.Items.Remove(vm);
                vm.Parent?.InvalidateColections();
                (vm as IDisposable)?.Dispose();
            }
        }
        
        /// <summary>
        /// Reloads the groups that show the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateRec(Guid guid)
        {
            foreach (IVM_SimpleItem vm in AllItems.GetElementsFromAll(guid))
                vm.Parent?.RefreshItems();
        }

        /// <summary>
        /// Reloads the loaded groups with the id parentId, so the new record shows, and selects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRec(Guid parentId, Guid guid, bool setSelected)
        {
            foreach (IVM_SimpleGroup parent in AllItems.GetElementsFromAll(parentId).OfType<IVM_SimpleGroup>())
                parent.RefreshItems(() =>
                {
                    if (setSelected)
                        parent.AllItems.Select(guid, null);
                });
        }
        

        /// <summary>
        /// Makes the element of one row: a region or year by the row's tag, else a root, group or
        /// item of c_path_list (a row with live children is a group).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool _onRecord(object[] arg)
        {
            IVM_Codificator area = curData as IVM_Codificator;
            Record record = new Record { Region = area?.Region, Year = area?.Year ?? 0 };
            switch (GetWhat(arg[0] as string))
            {
                case WhatLoad.Regions:
                    record.Id = (Guid)arg[2];
                    record.Name = record.Region = (string)arg[1];
                    record.Type = EnumItemType.itRegion;
                    break;
                case WhatLoad.Years:
                    record.Id = Guid.NewGuid();
                    record.Year = Convert.ToInt32(arg[1]);
                    record.Name = record.Year.ToString();
                    record.Type = EnumItemType.itYear;
                    break;
                default:
                    record.Id = (Guid)arg[0];
                    record.Code = arg[1] as string;
                    record.Name = Convert.ToString(arg[2]);
                    record.IdParent = arg[3] as Guid? ?? Guid.Empty;
                    record.Type = curData.Type == EnumItemType.itYear ? EnumItemType.itHeader
                        : (bool)arg[5] ? EnumItemType.itGroup : EnumItemType.itItem;
                    break;
            }
            record.CodeLink = record.Id;
            record.AddParent(curData);
            CVM_SimpleItem item = record.Type == EnumItemType.itItem
                ? (CVM_SimpleItem)new CVM_Item(record.Id, curData) { Name = record.Name, Code = record.Code, Level = (uint)record.Type }
                : new CVM_Codificator(record.Id, curData) { Name = record.Name, Code = record.Code, Level = (uint)record.Type, Region = record.Region, Year = record.Year };
            item.Type = record.Type;
            item.Model = record;
            Add(curData, item);
            childCount++;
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
            return list.Contains(group);
        }


        private int childCount;
        /// <summary>
        /// Удаление из списка текущих
        /// </summary>
        public void RemoveFromLoadList(object o, bool withCouunition = false)
        {
            list.Remove(o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(IVM_SimpleGroup group, IVM_SimpleItem item, bool containsCheck = true)
        {
            if (!containsCheck || !group.Items.Contains(item))
                group.Items.Add(item);
        }

        /// <summary>
        /// A view of the children without the items, which leaves the groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICollectionView GetWithoutItem(object items)
        {
            return new ListCollectionView((System.Collections.IList)items) { Filter = x => !(x is IVM_Item) };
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
        /// The application's dispatcher, read when asked, so DataManager can be used before a WPF
        /// Application exists (then this is null).
        /// </summary>
        public static Dispatcher dispatcher => Application.Current?.Dispatcher;

    }
}
