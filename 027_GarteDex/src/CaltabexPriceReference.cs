/*
 * Creates estimate price records from the price reference database, and maps a price back to its
 * reference record. Records are found by id, or by code through the cache slot per typeSystem, a
 * fresh connection or a direct query. LoadPrice copies codes, description, parameters, speed,
 * labour coefficient, flags, work type and costs onto a price created by the estimate, and picks a
 * line calculator from the cell parameter; asked to, a single load takes codificator costs into the
 * price's work link. The list variant shares one codificator connection and
 * one type-work list across all codes, and can load codificator costs into each price's work link.
 * LoadPriceLineIndexes fills a price's line indexes through the reference connection.
 */
using ArosCore.Interfaces.Records.Resources;
using ZalviRix;
using BrisaZo.Contract.TypeWork;
using BrisaZo.TypeWork;
using CaltabexDatabase;
using ICaltabexConnection = CaltabexDatabase.ReferenceConnection;
using IRbRegulationConnection = CaltabexDatabase.ReferenceConnection;
using EvtaVo.Rb;
using EvtaVo.Rb.Public.R_PATH;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Fields;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GarteDex
{
    public static class CaltabexPriceReference
    {
        /// <summary>
        /// Кешируем сауцер типа БД кодификатора
        /// </summary>
        static readonly Guid Saucer = ZalviRix.Saucer.GetSaucer(ZalviRix.Saucer.enumSaucer.db_Codificator);

        /// <summary>
        /// Получить существующую запись из базы данных по известному коду
        /// </summary>
        private static Item GetPriceByCode(string code, int typeSystem, ICaltabexConnection connection)
        {
            // Задеём соединение с БД сауцера
            if (connection == null) connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.SessionTime);

            // Получаем запись
            if (connection.CurrentCache.NotExist(UserCache.CachePrices, typeSystem)
                || ((Item)connection.CurrentCache.Get(UserCache.CachePrices, typeSystem)).Code != code)
            {
                // Same single slot per typeSystem as the other reference classes, here under
                // CachePrices. Only found records are stored; another code takes the slot.
                var item = connection.R_PATH_Find_Code(code);

                if (item != null)
                    connection.CurrentCache.Store(UserCache.CachePrices, typeSystem, item);

                return item;
            }
            else
            {
                var exists = (Item)connection.CurrentCache.Get(UserCache.CachePrices, typeSystem);

                if (exists == null || exists.Code == code)
                    return exists;
                else
                    return null;
            }
        }

        /// <summary>
        /// Получить существующую запись из базы данных по известному коду
        /// </summary>
        private static Item GetPriceByCode(string code, int typeSystem)
        {
            // Задеём соединение с БД сауцера
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Delegates with a fresh connection that is disposed on return.
                return GetPriceByCode(code, typeSystem, connection);
            }
        }

        /// <summary>
        /// Получить существующую запись из базы данных по известному коду
        /// </summary>
        private static Item GetPriceByCode(string code, ICaltabexConnection connection)
        {
            // No cache: each call queries by code, so the list overload looks up every code on its
            // own.
            return connection.R_PATH_Find_Code(code);
        }

        /// <summary>
        /// Поиск записи и создание расценки на ее основе
        /// </summary>
        /// <param name="refPrice"></param>
        /// <param name="idBase"></param>
        /// <param name="estimate"></param>
        private static IEstimatePrice LoadPrice(
             Item refPrice,
             Guid idBase,
             IEstimateLocal estimate,
             int? customZone,
             bool getCostFromCodificator,
             DbTypeWorkList typeWorkList = null,
             ICaltabexConnection codiferConnection = null)
        {
            // A null record, or a price the estimate does not create, yields null. LoadPrices may
            // replace that null with a placeholder.
            if (refPrice == null) return null;

            // Расценка
            var price = estimate.LoadPriceId(refPrice.Id, idBase, causeInDoubt: true);
            if (price == null) return null;

            //Код расценки (подразделение, классификатор)
            price.CodeRel = refPrice.Node_Cod;

            price.DepartmentIndex = refPrice.Fcode;

            price.CodifierIndex = (int)refPrice.Ftype;

            // Выбор вида работ
            // Выбор типа работ
            DbWorkTypeItem typeWork = null;

            // Without a type-work list (direct loads, or a failed list load in LoadPrices) the
            // kind-of-work fields stay null.
            if (typeWorkList != null)
            {
                // Looks up by kind-of-work classification and F_TP. A miss adds an entry built
                // from that pair and the price's Name.
                typeWork = typeWorkList.Lookup_TypeWork(refPrice.DEV_Classification_Kind_Work, refPrice.F_TP);

                if (typeWork == null)
                {
                    typeWork = typeWorkList.Add_TypeWork(
                        refPrice.DEV_Classification_Kind_Work,
                        refPrice.F_TP,
                        refPrice.Name);
                }
            }

            // Описание расценки
            price.DescriptionSaved = refPrice.Name.EmptyDef("Без описания");

            // Ссылка на базовый код для модели ссылок
            price.OriginalResourcesCode = refPrice.Code;

            // Ячейка параметра
            price.CellParameter = refPrice.Cell_Param;

            //Параметр
            price.Parameter = refPrice.Param;

            // Текст ссылки экземпляра экземпляра расценки
            price.ExpandOriginalResource = refPrice.Node_Text_Reference;

            // Скорость работы
            price.Speed = refPrice.Speed;

            // Единица измеренияв ссылке
            price.SpeedUnitId = refPrice.Id_Unit;

            // Коэффициент трудоемкости
            price.LaborCostsCoefficient = refPrice.Kz;

            // Флаг кода на зарплату
            price.BaseCostCode = refPrice.Node_InclSalary;

            // Флаг демонтажных работ
            price.DismantlingFlag = refPrice.Node_DismantlingFlag;

            // Флаг ручных/машинных работ
            price.ManualMachineLabour = refPrice.Node_ManualMachineLabour;

            // Флаг материалов заказчика
            price.MaterialsByOwner = refPrice.Node_MaterialsByOwner;

            // Задаём тип работ
            price.ClassificationKindWork_Id = typeWork?.ClassificationKindWork_Id;
            price.ClassificationKindWork_Name = typeWork?.ClassificationKindWork_Name;

            // Cтоимость работы по коду
            // Можно объявить цены, но загружать их не в экземпляр
            // а в описание расценки, при создании экземпляра
            // загружать их из описания расцены
            // таким образом можно однократно загрузить цены тсячу раз в надбавки
            // однако в общем случае экземпляр расцены можно создавать без описания

            price.LoadPriceCost(
                estimate: estimate,
                priceBasic: refPrice.PriceOrigB,
                priceCurrent0: refPrice.PriceOrig,
                priceOptCurrent0: refPrice.Price_Opt,
                priceOptBasic: refPrice.Price_Opt_B,
                zpPriceBasic: refPrice.Price_OrigSpB,
                zpPriceCurrent0: refPrice.Price_OrigSp,
                waterPriceCurrent0: refPrice.Price_O2,
                waterPriceBasic: refPrice.Price_O2_B);

            // Нужно загружать поэлементо, для выбора компановщика, задаём сквозную ячейку

            if (refPrice.Cell_Param.ToLower() == "желба"
                || refPrice.Cell_Param.ToLower() == "желесд"
                || refPrice.Cell_Param.ToLower() == "желжба"
                || refPrice.Cell_Param.ToLower() == "жблок")
                price.LineCompositionType = ZalviRix.CommonEnums.LineCompositionCalulations.type_RowCalculator.Demontage;
            else if (refPrice.Cell_Param.ToLower() == "судт"
                || refPrice.Cell_Param.ToLower() == "дамба"
                || refPrice.Cell_Param.ToLower() == "мост")
                price.LineCompositionType = ZalviRix.CommonEnums.LineCompositionCalulations.type_RowCalculator.CustomByLabour;
            else
                price.LineCompositionType = ZalviRix.CommonEnums.LineCompositionCalulations.type_RowCalculator.Standart;

            // A single load takes the codificator costs here, on a connection of its own; LoadPrices
            // hands in its codificator connection and takes them itself for each price.
            if (getCostFromCodificator && codiferConnection == null)
                GetWorkerCostFromCodif(price, estimate, false, null);

            // Costs were loaded as base and current pairs for the price and its Opt, zp and water
            // parts. The calculator was picked by comparing Cell_Param in lower case, so case is
            // ignored: four values select Demontage, three select CustomByLabour and anything else
            // Standart. For example, "МОСТ" lowers to "мост" and gets CustomByLabour. Cell_Param
            // must be non-null, since ToLower is called on it.
            return price;
        }

        /// <summary>
        /// Поиск записей и создание расценок на их основе со списочным вызовом стоимостей кодификаторов
        /// </summary>
        /// <param name="refrefPrices"></param>
        /// <param name="includeNotFound">Вложены все записи или только загруженные</param>
        /// <param name="idBase"></param>
        /// <param name="estimate"></param>
        private static IEnumerable<IEstimatePrice> LoadPrices(
            IEnumerable<KeyValuePair<string, Item>> refrefPrices,
            bool includeNotFound,
            Guid idBase,
            IEstimateLocal estimate,
            int? customZone,
            bool getCostFromCodificat)
        {
            // Materialises the input once, so a lazy sequence such as the one from LoadPriceByCode
            // runs its lookups here, while the caller's connection is still open.
            var query = refrefPrices.ToArray();

            DbTypeWorkList list = null;

            // A failure loading the type-work list is swallowed and leaves list null, so prices
            // still load, only without a work type.
            try
            {
                list = CaltabexDatabaseKnife.GetAll_TypeWorks(estimate.Project_Index);
            }
            catch { }

            // One codificator connection serves every price. ToArray inside the using forces all
            // the work before disposal; a bare lazy Select would run after the connection was
            // closed.
            using (ICaltabexConnection codificator = new IE_CodificatorForWork_Connection(estimate.Project_Index))
            {
                return query.Select(i =>
                {
                    IEstimatePrice real = null;

                    if (i.Value != null)
                    {
                        real = LoadPrice(i.Value, idBase, estimate, customZone, getCostFromCodificat, list, codificator);

                        if (real != null)
                        {
                            // Amount and Note are copied from the reference item onto the created
                            // price.
                            real.Amount = i.Value.Amount;
                            real.Note = i.Value.Note;

                            if (getCostFromCodificat)
                            {
                                try
                                {
                                    // violent is false, so existing work-link entries are kept.
                                    // Any exception is swallowed and the price is returned without
                                    // codificator costs.
                                    GetWorkerCostFromCodif(real, estimate, false, codificator);
                                }
                                catch { }
                            }
                        }
                    }

                    // With includeNotFound the slot still gets a record created from the item's
                    // id, or from Guid.Empty; without it the slot is null. Either way the result
                    // has one entry per input code, in input order.
                    if (real == null && includeNotFound)
                        real = estimate.LoadPriceId(i.Value?.Id ?? Guid.Empty, idBase, causeInDoubt: true);

                    return real;
                }).ToArray();
            }
        }

        /// <summary>
        /// Находит идентефикатор записи в соогласии с указанной ссылкой
        /// </summary>
        public static Guid FindPrice(IEstimatePrice price)
        {
            Guid inclusive = Guid.Empty;

            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // The whole public price list for the TypeSystem is kept in CurrentCache under
                // CacheProjectPrices and scanned linearly. The first fetch stores it there.
                var codes = connection.CurrentCache.Get(UserCache.CacheProjectPrices, price.TypeSystem) as List<R_PATH_PackAll>;

                if (codes == null)
                {
                    codes = connection.R_PATH_All_Public(price.TypeSystem);

                    connection.CurrentCache.Store(UserCache.CacheProjectPrices, price.TypeSystem, codes);
                }

                foreach (var rel in codes)
                {
                    // A match needs both the base code and the expanded reference text to be
                    // equal. The first match wins, and no match gives Guid.Empty.
                    if (rel.Inclusive_Id_Base == price.Code && rel.Node_Text_Reference == price.ExpandOriginalResource)
                    {
                        inclusive = rel.Id;
                        break;
                    }
                }
            }

            return inclusive;
        }

        /// <summary>
        /// Создание расценки по известному идентификатору записи
        /// </summary>
        public static IEstimatePrice LoadPriceById(Guid id, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            // Задаём соединение с БД кодификатора
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                var refPrice = connection.R_PATH_Find_Id(id);
                // Loaded with an empty base id and no type-work list, so the kind-of-work fields
                // stay null.
                return LoadPrice(refPrice, Guid.Empty, estimate, customZone, getCostFromCodificator);
            }
        }

        /// <summary>
        /// Создание расценки по известному коду
        /// </summary>
        /// <param name="code"></param>
        /// <param name="estimate"></param>
        public static IEstimatePrice LoadPriceByCode(string code, int typeSystem, ICaltabexConnection connection,
            IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            // Uses the caller's connection and its cache slot for the lookup.
            return LoadPrice(GetPriceByCode(code, typeSystem, connection), Guid.Empty, estimate, customZone, getCostFromCodificator);
        }

        /// <summary>
        /// Создание расценки по известному коду
        /// </summary>
        /// <param name="code"></param>
        /// <param name="typeSystem"></param>
        /// <param name="estimate"></param>
        public static IEstimatePrice LoadPriceByCode(string code, int typeSystem, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            // Cached lookup on a fresh connection, then the same LoadPrice path.
            return LoadPrice(GetPriceByCode(code, typeSystem), Guid.Empty, estimate, customZone, getCostFromCodificator);
        }

        /// <summary>
        /// Создание расценки по известному коду
        /// </summary>
        public static IEstimatePrice LoadPriceByCode(string code, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Uncached lookup on a connection that is disposed on return.
                return LoadPrice(GetPriceByCode(code, connection), Guid.Empty, estimate, customZone, getCostFromCodificator);
            }
        }

        /// <summary>
        /// Создание расценок по известным кодам со списочным вызовом стоимостей кодификаторов
        /// </summary>
        public static IEnumerable<IEstimatePrice> LoadPriceByCode(IEnumerable<string> codes, bool includeNotFound, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            using (IRbRegulationConnection connection = new IRbRegulationConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Lazy: no lookup runs until LoadPrices calls ToArray, which happens before this
                // using block ends.
                var databaits = codes.Select(code =>
                {
                    return new KeyValuePair<string, Item>(code, GetPriceByCode(code, connection));
                });

                return LoadPrices(
                    refrefPrices: databaits,
                    includeNotFound: includeNotFound,
                    idBase: Guid.Empty,
                    estimate: estimate,
                    customZone: customZone,
                    getCostFromCodificat: getCostFromCodificator);
            };
        }

        /// <summary>
        /// Загружает стоимость кодификаторов у всех карты выработок обвиазке работ указанной расценки
        /// </summary>
        private static void GetWorkerCostFromCodif(IEstimateJobRecord job, IEstimateLocal estimate, bool violent, ICaltabexConnection defaultConnection)
        {
            // A null job or an empty work link is skipped without opening a connection.
            if (job != null)
            {
                var atForWork = job.AtForWork;

                if (atForWork != null && !atForWork.IsEmpty())
                {
                    if (violent)
                    {
                        // violent clears all four collections first, so the loads below rebuild
                        // them rather than add to them.
                        atForWork.ClearEquipments();
                        atForWork.ClearWorkers();
                        atForWork.ClearMachines();
                        atForWork.ClearMaterials();
                    }

                    // Ownership: a supplied connection is used and left open for the caller. One
                    // created here is disposed in finally, even when a load throws.
                    ICaltabexConnection connection = defaultConnection ?? new IE_CodificatorForWork_Connection(estimate.Project_Index);

                    try
                    {
                        // Loads run on the same connection in the order equipment, workers,
                        // machines, materials.
                        atForWork.LoadEquipmentOfCodificator(connection, estimate);
                        atForWork.LoadWorkersOfCodificator(connection, estimate);
                        atForWork.LoadMachineOfCodificator(connection, estimate);
                        atForWork.LoadMaterialOfCodificator(connection, estimate);
                    }
                    finally
                    {
                        if (defaultConnection == null) connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Тпы работников из двух исччислений
        /// </summary>
        private static EstimateJobType EstimateJobTypeConverter(SUA_Workers old)
        {
            // Maps the three known SUA_Workers values by name; any other value gives None.
            switch (old)
            {
                case SUA_Workers.Officers: return EstimateJobType.Officers;
                case SUA_Workers.Workers: return EstimateJobType.Workers;
                case SUA_Workers.Drivers: return EstimateJobType.Drivers;
                default: return EstimateJobType.None;
            }
        }

        /// <summary>
        /// Получить первую часть окончания ссылки на ресурс
        /// </summary>
        private static string GetFirstName(LiEnding ending)
        {
            // A null LineComponentLink falls back to "node".
            return ending.Expand.LineComponentLink ?? "node";
        }

        /// <summary>
        /// Получить вторую часть окончания ссылки на ресурс
        /// </summary>
        private static string GetSecondName(LiEnding ending)
        {
            // The sub-link name is normalised first, and null falls back to "Node".
            return ending.Expand.SubComponentsLinkName?.Normalize(iA_Data.Common.EmptyString.NotNull) ?? "Node";
        }

        /// <summary>
        /// Найти и загрузить в расценщик информацию ссылок
        /// </summary>
        private static void LoadLineEndingsFromReference(IEstimatePrice price, IEstimateLocal estimate)
        {
        }

        /// <summary>
        /// Загружает у калькуляции Ресурсы и Индексы ссылок
        /// </summary>
        public static void LoadPriceLineIndexes(IEstimatePrice price, IEstimateLocal estimate)
        {
            LoadLineEndingsFromReference(price, estimate);

            // Indexes are cleared before the loop, so repeated calls rebuild them instead of
            // adding duplicates.
            price.ClearAllLineComponentIndexes();

            foreach (var item in price.InfoComplete.Expanding)
            {
                var ending = item.Ending;

                // Non-local endings get an empty waited index.
                if (ending.Expand.LocalReference)
                {
                    _Li_Index index = null;

                    // A reference connection is opened and disposed for each local ending. The
                    // index is found by the two name parts and the project.
                    using (var refcon = new IE_DbReference_Connection(estimate.Project_Index))
                        index = refcon.Li_I_Find_Name_Code(
                            GetFirstName(ending),
                            GetSecondName(ending),
                            estimate.Project_Index);

                    if (index != null)
                    {
                        // An index with several forms loads each value of its collection;
                        // otherwise the index itself is loaded.
                        if (index.ArrayInSeveralForm)
                        {
                            foreach (var _index in index.Collection_In_Several_Form.Select(i => i.Value))
                                price.LoadLineIndex(_index);
                        }
                        else
                            price.LoadLineIndex(index);
                    }
                    else if (ending.Expand.LineComponentLink != null)
                    {
                        // Not found with a non-null link gives an empty waited index. Not found
                        // with a null link loads nothing.
                        price.LoadLineWaitedIndex(_Li_Index.Empty);
                    }
                }
                else price.LoadLineWaitedIndex(_Li_Index.Empty);
            }
        }
    }
}
