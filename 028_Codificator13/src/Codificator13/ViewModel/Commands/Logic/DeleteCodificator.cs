/*
 * Deletes classifier headers, regions and years from the database. DeleteRegion and DeleteYear
 * compute, in their constructors, the full list of IDs to remove: their own ID, арсу_сложность
 * rows that reference it, and, for years, the group's unit children and the design categories.
 * Their Delete removes that list inside a transaction on a cloned AllItems and then deletes the
 * header with the same ID. DeleteHeader reads the record's type, code, name and justification,
 * then deletes its коды and арсу_сложность rows and passes an Insert rebuilt from those values
 * alongside the deletes. DeleteHelper.DoWithPackage simply runs the given action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZalviRix;
using Codificator13.Annotations;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal partial class DeleteHeader : IDeleteCodificator
    {
        private           Guid id;
        public            AllItems allItems;
        private readonly  bool isNew;

        /// <summary>
        /// _isNew defaults to false when callers pass only the ID and items, as DeleteRegion and
        /// DeleteYear do.
        /// </summary>
        public DeleteHeader(Guid _id, AllItems _allItems, bool _isNew = false)
        {
            id       = _id;
            allItems = _allItems;
            isNew    = _isNew;
        }

        public Guid Id { get => id;
            set => id = value; }

        /// <summary>
        /// DeleteTable has an empty body, so only DeleteRecord touches the database.
        /// </summary>
        public void Delete()
        {
            DeleteTable();
            DeleteRecord();
        }

        private void DeleteTable() { }

        /// <summary>
        /// The using declaration disposes the CodificatorCommon connection when the method returns,
        /// after Exec has run. The read tuple keeps Тип, Код and a two-element array of
        /// Наименование and Обоснование.
        /// </summary>
        private void DeleteRecord()
        {
            using IConnectionCover _connection = ConnectionCovers.CodificatorCommon;

            (string Type, string Code, string[] Name) result = _connection.NonQuerySelect($@"select Тип, Код, Наименование, Обоснование from arcg_элементы where id = @id", new Dictionary<string, object>
            {
                {
                    "id", id.ToByteArray()
                }
            }, source => (source.GetString(0), source.GetString(1), new[] { source.GetString(2), source.GetString(3), }));


            // The Insert carries the values read above plus the current AllItems region header ID
            // lists, each packed by Utils.CompressGuids from Guid.ToByteArray arrays.
            // УилиСтационар is 0 when Type is "У" and 1 for any other value.
            Exec(null,
                 _connection1 =>
                 {
                     // The ID is bound as the 16-byte Guid.ToByteArray form, the same encoding
                     // used in the select and the Insert.
                     _connection1.NonQuery($@"delete from коды where Id = @Id", parameters: new Dictionary<string, object>
                     {
                         {
                             "Id", id.ToByteArray()
                         }
                     });
                 },
                 new IAction[]
                 {
                     new Insert(CaltabexTables.СМ_КлассСложности, new Dictionary<string, object>
                     {
                         {
                             "ID", id.ToByteArray()
                         },
                         {
                             "КЗ_ID", Utils.CompressGuids(allItems.RegionHeaders_IDs.Select(x => x.ToByteArray()).ToArray())
                         },
                         {
                             "КЗ_ID_1", Utils.CompressGuids(allItems.RegionHeaders_IDs_DD_1.Select(x => x.ToByteArray()).ToArray())
                         },
                         {
                             "КЗ_ID_2", Utils.CompressGuids(allItems.RegionHeaders_IDs_DD_2.Select(x => x.ToByteArray()).ToArray())
                         },
                         {
                             "КЗ_ID_П", Utils.CompressGuids(allItems.RegionHeaders_IDs_Pens.Select(x => x.ToByteArray()).ToArray())
                         },
                         {
                             "КЗ_ID_С", Utils.CompressGuids(allItems.RegionHeaders_IDs_Med.Select(x => x.ToByteArray()).ToArray())
                         },
                         {
                             "УилиСтационар", result.Type == "У" ? 0 : 1
                         },
                         {
                             "Код", result.Code
                         },
                         {
                             "Наименование", result.Name[0]
                         },
                         {
                             "Обоснование", result.Name[1]
                         }
                     })
                 },
                 (null, @"delete from арсу_сложность where Id = @Id", new Dictionary<string, object>
                 {
                     {
                         "Id", id.ToByteArray()
                     }
                 }));
        }
    }


    /// <summary>
    /// DoWithPackage calls the action synchronously on the caller's thread and lets any exception
    /// propagate. RecursiveDelete has an empty body.
    /// </summary>
    internal class DeleteHelper
    {
        public static void RecursiveDelete(IVM_SimpleItem group) { }

        public static void DoWithPackage(Action action) { action(); }
    }


    /// <summary>
    /// The constructor stores the form, item and items, while Delete and RecursiveDelete have empty
    /// bodies.
    /// </summary>
    internal class DeleteOne : IDeleteCodificator
    {
        private readonly IxCaltabexUndoRedoControl form;
        private readonly IVM_SimpleItem        item;
        private readonly Guid                  id;
        private readonly AllItems              allItems;

        public DeleteOne(IxCaltabexUndoRedoControl form, IVM_SimpleItem item, AllItems allItems)
        {
            this.form     = form;
            this.item     = item;
            this.allItems = allItems;
        }

        public void Delete() { }

        private void RecursiveDelete(CvmSimpleGroup group) { }
    }


    internal partial class DeleteRegion : IDeleteCodificator
    {
        /// <summary>
        /// allItems holds a clone used for the transaction in Delete, while header is built with
        /// the original AllItems passed in.
        /// </summary>
        private readonly Guid      _id;
        private readonly AllItems  allItems;
        private readonly DeleteHeader header;

        private readonly Guid[ ] list;

        /// <summary>
        /// Building a DeleteRegion queries the database at once. The ID list is fixed at
        /// construction, in this order: own ID, LIKE matches, join matches. It is not deduplicated,
        /// so an ID found by two queries appears twice.
        /// </summary>
        public DeleteRegion(Guid id, string _region, AllItems _allItems)
        {
            _id      = id;
            allItems = _allItems.Clone();


            list = Helper.ExecuteData(_conn =>
            {
                CareerCoefType careerCoefType = _conn.CareerCoefType;
                List<Guid>                                                        ids          = new List<Guid>();


                ids.Add(_id);


                // КЗ_ID is searched for the blob text of _id anywhere inside it, since the pattern
                // has % on both sides. A row whose packed ID list holds this ID at any position
                // matches.
                ids.AddRange(Utils.NonQuerySelectItor<Guid>(_conn, "select Id from арсу_сложность where КЗ_ID like @Id", new Dictionary<string, object>
                {
                    { "Id", $"%{Utils.GuidToSqlBlob(_id)}%" }
                }, x => x.GetGuid(0)));


                // This selects rows whose КЗ_ID equals the ID and whose ИсточникДанных shares at
                // least one bit with the CareerCoefType value. For example, with a type value of 6
                // (binary 110), a source of 4 matches because 4 & 6 = 4, while a source of 1 gives
                // 0 and is excluded. Rows that have a коды entry with nonzero УЗКg&@Итог, the same
                // CareerCoefType value, are excluded. The ID is bound in its 16-byte form, as in the
                // other queries.
                ids.AddRange(Utils.NonQuerySelectItor<Guid>(_conn, @"
select арсу_сложность.Id 

from арсу_сложность 
  join арсу_сложность as узсы_1 on АРСУ_сложность.Id=УЗСы_1.Id

where УЗСы_1.КЗ_ID=@Id
  and ИсточникДанных&@Годы<>0
  and not exists (select null from коды where коды.Id=АРСУ_сложность.Id and УЗКg&@Итог<>0)", new Dictionary<string, object>
                {
                    { "Id", _id.ToByteArray() }, { "Годы", (long)careerCoefType }, { "Итог", (long)careerCoefType }
                }, x => x.GetGuid(0)));


                return ids.ToArray();
            });

            // The header deletion uses the original AllItems, so its Insert is built from the
            // caller's region header lists, not the clone's.
            header = new DeleteHeader(_id, _allItems);
        }

        /// <summary>
        /// Builds an ID list from the first group with this region name: an optional старт ID when
        /// АРСУ_видкачества exists, the group's five IDs, the region's units and the design
        /// categories. First throws InvalidOperationException when no group has the region name.
        /// </summary>
        private static Guid[ ] Fill(string region, IConnectionCover conn)
        {
            List<Guid>                                                                  ids = new List<Guid>();
            (CVM_Root areas, CVM_Codificator[ ] groups, CVM_Codificator[ ] units, List<Tuple<string, string, string>> _) tuple = Helper.GetAllItemsSql(conn);


            (Guid ID_DD_2, Guid ID, Guid ID_DD_1, Guid ID_Pens, Guid ID_Med) = tuple.groups.First(x => x.Region == region);


            if (conn.HasTable("АРСУ_видкачества"))
            {
                long _id = conn.SimpleSelect("SELECT ival FROM старт where nkod in (1065,1660) and rc=0", read => read.GetInt64(0));

                ids.Add(_id.AsGuid());
            }


            ids.AddRange(new[] { ID_DD_2, ID, ID_DD_1, ID_Pens, ID_Med });


            ids.AddRange(tuple.units.Where(x => x.Region == region).Select(x => x.ID));


            // Uses the shared CacheTableAServer.Instance when CurrentValueFromServer is null, and
            // otherwise a new cache for that server value.
            ids.AddRange((conn.CurrentValueFromServer == null
                              ? CacheTableAServer.Instance
                              : new CacheTableAServer(conn.CurrentValueFromServer)).DesignCategory);


            return ids.ToArray();
        }

        /// <summary>
        /// Inside a transaction on the cloned items, this reads the старт ival for nkod 1040 or
        /// 1650 with rc 0, turns it into a Guid with AsGuid, and reads that record's
        /// МСотчетПоКлСлжРегОголб blob for the undo entry. It then deletes the precomputed list.
        /// header.Delete runs after the transaction object is disposed, on its own connection.
        /// </summary>
        public void Delete()
        {
            using (DataSetTransaction _T = allItems.BaseAll.BeginTransaction())
            {
                IConnectionCover _conn = _T.Cover;


                long _id = _conn.SimpleSelect("SELECT ival FROM старт where nkod in (1040,1650) and rc=0", read => read.GetInt64(0));

                Guid _k = _id.AsGuid();


                byte[ ] _v = _conn.SimpleSelect(@"SELECT МСотчетПоКлСлжРегОголб FROM КлассСложности where id=@id", new Dictionary<string, object>
                {
                    { "id", _k.ToByteArray() }
                }, read => read.GetFieldValue<byte[ ]>(0));


                // The HasUndo check keeps the transaction to at most one undo record of kind 1000,
                // which holds the list and the blob.
                if (!_T.HasUndo)
                    _T.Add(new DeleteCodificator(1000, ConfigurationManager.Application_Directory, _k, "", list, _v));


                DeleteAll(_T.Cover, list);
            }

            header.Delete();
        }
    }

    internal partial class DeleteYear : IDeleteCodificator
    {
        private readonly Guid      id;
        private readonly AllItems  allItems;
        private readonly DeleteHeader header;

        private readonly Guid[ ] list;

        /// <summary>
        /// Like DeleteRegion, this queries at construction. Between the LIKE matches and the join
        /// matches, it adds the unit children of the first group matching both region and year.
        /// First throws InvalidOperationException when no such group exists.
        /// </summary>
        public DeleteYear(Guid _id, string _region, int _year, AllItems _allItems)
        {
            id = _id;

            allItems = _allItems.Clone();

            list =
                Helper.ExecuteData(_conn =>
                {
                    CareerCoefType        careerCoefType = _conn.CareerCoefType;
                    List<Guid>            ids            = new List<Guid>();


                    ids.Add(id);


                    ids.AddRange(Utils.NonQuerySelectItor<Guid>(_conn, "select Id from арсу_сложность where КЗ_ID like @Id", new Dictionary<string, object>
                    {
                        { "Id", $"%{Utils.GuidToSqlBlob(id)}%" }
                    }, x => x.GetGuid(0)));

                    // Only the codificator children are taken, not the items. For example,
                    // children [header A, item B, header C] add the IDs of A and C.
                    ids.AddRange(Helper.GetAllItems(_conn).Item2.First(x => x.Region == _region && x.Year == _year).Items.Where(group => group is CVM_Codificator).Select(group => group.ID));

                    ids.AddRange(Utils.NonQuerySelectItor<Guid>(_conn, @"
select арсу_сложность.Id  
from арсу_сложность  
join арсу_сложность as узсы_1 on АРСУ_сложность.Id=УЗСы_1.Id 
where УЗСы_1.КЗ_ID=@Id
  and ИсточникДанных&@Годы<>0
  and not exists (select null from коды where коды.Id=АРСУ_сложность.Id and УЗКg&@Итог<>0)", new Dictionary<string, object>
                    {
                        { "Id", id.ToByteArray() }, { "Годы", (long)careerCoefType }, { "Итог", (long)careerCoefType }
                    }, x => x.GetGuid(0)));


                    ids.AddRange((_conn.CurrentValueFromServer == null
                                     ? CacheTableAServer.Instance
                                     : new CacheTableAServer(_conn.CurrentValueFromServer)).DesignCategory);


                    return ids.ToArray();
                });

            header = new DeleteHeader(_id, _allItems);
        }

        /// <summary>
        /// Unlike DeleteRegion.Fill, this returns null when no group matches, and it adds the IDs
        /// of all children, not only units.
        /// </summary>
        private static Guid[ ] Fill(string region, int year, IConnectionCover conn)
        {
            List<Guid>            ids    = new List<Guid>();
            CVM_Codificator[ ]    groups = Helper.GetAllItems(conn).Item2;
            CVM_Codificator       group  = groups.FirstOrDefault(x => x.Region == region && x.Year == year);


            if (group == null)
                return null;


            if (conn.HasTable("АРСУ_видкачества"))
            {
                long _id = conn.SimpleSelect("SELECT ival FROM старт where nkod in (1065,1660) and rc=0", read => read.GetInt64(0));

                ids.Add(_id.AsGuid());
            }

            ids.AddRange(new[] { group.ID, group.ID_DD_1, group.ID_DD_2, group.ID_Med, group.ID_Pens });

            ids.AddRange(group.Items.Select(x => x.ID));

            ids.AddRange((conn.CurrentValueFromServer == null
                             ? CacheTableAServer.Instance
                             : new CacheTableAServer(conn.CurrentValueFromServer)).DesignCategory);

            return ids.ToArray();
        }

        /// <summary>
        /// No undo record is added here, unlike DeleteRegion.Delete. The list is deleted inside the
        /// transaction, then the header with the same ID.
        /// </summary>
        public void Delete()
        {
            using (DataSetTransaction _T = allItems.BaseAll.BeginTransaction()) { DeleteAll(_T.Cover, list); }

            header.Delete();
        }
    }
}
