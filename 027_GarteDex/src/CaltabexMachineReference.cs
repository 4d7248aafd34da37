/*
 * Builds estimate machine lines from records of the machine reference database, and maps a machine
 * line back to the id of its record. A lookup by id or by code returns an Item. LoadMachine then
 * creates an empty machine on the estimate, sets its rental flag and code from the record, and
 * takes name and prices from the record's price entry for the estimate's project, falling back to
 * the record name. Code lookups go through the caller's connection and its cache slot per
 * typeSystem, through a fresh connection with the same cache logic, or straight to the database.
 * FindMachine goes the other way, from a line's code to a record id.
 */
using EvtaVo.Rb.Public.X_PATH;
using ArosCore.Interfaces.Records.Resources;
using ArosCore.Interfaces.Records;
using CaltabexDatabase;
using ICaltabexConnection = CaltabexDatabase.ReferenceConnection;
using ZalviRix;
using System;
using EvtaVo.Rb;

namespace GarteDex
{
    public static class CaltabexMachineReference
    {
        /// <summary>
        /// Кешируем сауцер типа БД кодификатора
        /// </summary>
        static readonly Guid Saucer = ZalviRix.Saucer.GetSaucer(ZalviRix.Saucer.enumSaucer.db_Codificator);

        /// <summary>
        /// Поиск машины и создание новой ссылки на нее
        /// </summary>
        /// <param name="record"></param>
        private static IEstimateMachine LoadMachine(Item record, IEstimateLocal estimate, bool getCostFromCodificator)
        {
            // A code or id the base lacks gives no machine.
            if (record == null) return null;

            // Project_Index falls back to 0 when no estimate is given. A null price entry means no
            // price is loaded here.
            var price = record.GetRef_Price_(estimate?.Project_Index ?? 0);

            var machine = estimate.NewEmptyMachine();

            // Rental depends only on the fourth character, e.g. "1237…" → rental and "123" (too
            // short) → not. The flag is only ever set here, never cleared.
            if (record.Code.Length > 3 && record.Code[3] == '7') machine.RentalFlag = true;

            // Tagged as Unit_Machine, unlike the None type the codificator Applay methods use.
            machine.Code = new CostCode(codeSystem: CostCode.enumType.Unit_Machine, code: record.Code);

            if (price != null)
            {
                machine.NameSaved = price.Name.EmptyDef("Машина без имени");

                machine.LoadPriceCost(
                    estimate: estimate,
                    priceBasic: price.Price_Base,
                    priceCurrent0: price.Price_Current);
            }
            else
            {
                machine.NameSaved = record.Name.EmptyDef("Машина без имени");
            }

            // The unit always comes from the record, even when name and price came from the price
            // entry.
            machine.Unit = record.Id_Unit.ToShortString("?");

            return machine;
        }

        /// <summary>
        /// Получить существующую запись механизма из базы данных по известному коду
        /// </summary>
        /// <param name="code"></param>
        private static Item GetMachineByCode(string code, int typeSystem)
        {
            // Задеём соединение с БД сауцера

            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Delegates with the new connection, so the cache check runs on that connection's
                // CurrentCache.
                return GetMachineByCode(code, typeSystem, connection);
            }
        }

        /// <summary>
        /// Получить существующую запись из базы данных по известному коду
        /// </summary>
        /// <param name="code"></param>
        private static Item GetMachineByCode(string code)
        {
            // Задеём соединение с БД сауцера

            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // No cache is involved: every call queries by code.
                return connection.X_PATH_Find_Code(code);
            }
        }
        
        /// <summary>
        /// Получить существующую запись из базы данных по известному коду
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static Item GetMachineByCode(string code, int typeSystem, ICaltabexConnection connection)
        {
            // Задеём соединение с БД сауцера
            if (connection == null) connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.SessionTime);

            // Получаем запись

            if (connection.CurrentCache.NotExist(UserCache.CacheMachines, typeSystem)
                || ((Item)connection.CurrentCache.Get(UserCache.CacheMachines, typeSystem)).Code != code)
            {
                // A single slot per typeSystem under CacheMachines, and only found records are
                // stored in it; another code is looked up and takes the slot.
                var item = connection.X_PATH_Find_Code(code);
                if (item != null) connection.CurrentCache.Store(UserCache.CacheMachines, typeSystem, item);
                return item;
            }
            else
            {
                // A stored record is returned only for the same code.
                var exists = (Item)connection.CurrentCache.Get(UserCache.CacheMachines, typeSystem);
                if (exists == null || exists.Code == code)
                    return exists;
                else
                    return null;
            }
        }

        /// <summary>
        /// Поиск записи из коректной базы данных машин и создание новой ссылки на материл в указанном соединении
        /// </summary>
        /// <param name="id"></param>
        public static IEstimateMachine LoadMachineById(Guid id, IEstimateLocal estimate, bool getCostFromCodificator)
        {
            // Задеём соединение с БД сауцера
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
                return LoadMachine(connection.X_PATH_Find_Id(id), estimate, getCostFromCodificator);
        }

        /// <summary>
        /// Создание ссылки на машину по известному коду
        /// </summary>
        public static IEstimateMachine LoadMachineByCode(string code, int typeSystem, ICaltabexConnection connection, IEstimateLocal estimate)
        {
            // Uses the caller's connection, so its cache slot carries over between calls.
            return LoadMachine(GetMachineByCode(code, typeSystem, connection), estimate, getCostFromCodificator: false);
        }

        /// <summary>
        /// Создание ссылки на машину по известному коду
        /// </summary>
        public static IEstimateMachine LoadMachineByCode(string code, int typeSystem, IEstimateLocal estimate, bool getCostFromCodificator)
        {
            return LoadMachine(GetMachineByCode(code, typeSystem), estimate, getCostFromCodificator);
        }

        /// <summary>
        /// Создание ссылки на машину по известному коду
        /// </summary>
        /// <param name="code"></param>
        /// <param name="estimate"></param>
        /// <param name="getCostFromCodificator"></param>
        public static IEstimateMachine LoadMachineByCode(string code, IEstimateLocal estimate, bool getCostFromCodificator)
        {
            return LoadMachine(GetMachineByCode(code), estimate, getCostFromCodificator);
        }

        /// <summary>
        /// Находит идентефикатор записи в соогласии с указанной ссылкой
        /// </summary>
        public static Guid FindMachine(IEstimateMachine machine)
        {
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // The code is split into path parts relative to the price owner. Only machine and
                // transport-car codes are searched.
                var pathCode = machine.Code.ToPathsCode(machine.PriceOwner);

                if (pathCode != null && pathCode.codeType.In(CostCode.enumType.Unit_Machine, CostCode.enumType.Unit_TransportСar))
                {
                    if (pathCode.codeType==CostCode.enumType.Unit_Machine)
                        if ((machine.Code as CostCode)?.Rental == true)
                        {
                            // A rental machine code switches the search to the rental variant and
                            // turns off the transport variant.
                            pathCode.rental = true;
                            pathCode.transport = false;
                        }

                    // Ищем информацию о ресурсе по его коду
                    var rates = connection.X_PATH_Find_InfByPatch_Public_Cached(
                        typeRate: pathCode.codeType,
                        patch1: pathCode.group,
                        patch2: pathCode.division,
                        patch3: pathCode.style,
                        patch4: pathCode.specialization);

                    // Only the first rate whose Rate equals the measure is tried. A found item
                    // returns its id; otherwise the loop breaks and the result is Guid.Empty.
                    foreach (var rate in rates)
                    {
                        if (rate.Rate != pathCode.meashure) continue;

                        var item = connection.X_PATH_Find_Code(rate.Code, pathCode.codeType);

                        if (item != null)
                        {
                            return item.Id;
                        }

                        break;
                    }
                }
            }
            
            // Guid.Empty also covers a null path code, another code type and an empty rate list.
            return Guid.Empty;
        }
    }
}
