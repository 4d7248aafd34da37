/*
 * Wraps records of the codificator database in a value struct and copies their code, name, unit,
 * prices, transport cost, mass and price index onto estimate materials, machines and main
 * resources. CreateById and CreateByCode each open a short-lived connection and fetch one record,
 * by id directly or by code through a single cache slot per typeSystem, then turn it into a
 * DbCodificatorItem. A missing record yields an empty struct (with any code asked), and the ApplayDbItem
 * methods treat its Guid.Empty Id as the not-found case. The Applay overloads push the item onto
 * an estimate line and keep the line's price-index flag only when it was already set. IsMaterial
 * and IsEquipment classify an item from the leading characters of its code alone.
 */
using EvtaVo.Rb;
using ArosCore.Interfaces.Records.Resources;
using ArosCore.Interfaces.Records;
using ICaltabexConnection = CaltabexDatabase.ReferenceConnection;
using ZalviRix;
using CaltabexDatabase;
using System;

namespace GarteDex
{
    public static class CaltabexCodiferReference
    {
        /// <summary>
        /// Кешируем сауцер типа БД кодификатора
        /// </summary>
        static readonly Guid Saucer = ZalviRix.Saucer.GetSaucer(ZalviRix.Saucer.enumSaucer.db_Codificator);

        /// <summary>
        /// Получаем существующую запись кодификатора из базы данных
        /// </summary>
        /// <param name="codificatorId"></param>
        /// <param name="code"></param>
        /// <param name="typeSystem"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        private static ICodificatorFindedItem GetCodiferByCode(Guid codificatorId, string code, int typeSystem, ICaltabexConnection connection)
        {
            // Задеём соединение с БД SAUCER И RESOURSE
            if (connection == null) connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.SessionTime);

            // The cache keeps one record per typeSystem under the codificator key, not one per
            // code. On a miss (an empty slot or a slot holding another code) the record is fetched
            // by codificatorId, code and typeSystem. It is stored only when found, so a failed
            // lookup leaves the slot as it was and the next call queries again.
            if (connection.CurrentCache.NotExist(UserCache.CacheCodificators, typeSystem)
                || ((ICodificatorFindedItem)connection.CurrentCache.Get(UserCache.CacheCodificators, typeSystem)).Code != code)
            {
                var cached = connection.Codificator_Full_FindByCode(codificatorId, code, typeSystem);

                if (cached != null)
                    connection.CurrentCache.Store(UserCache.CacheCodificators, typeSystem, cached);

                return cached;
            }
            else
            {
                // On a hit the stored record is returned only when its Code equals the requested
                // code.
                var exists = (ICodificatorFindedItem)connection.CurrentCache.Get(UserCache.CacheCodificators, typeSystem);

                if (exists == null || exists.Code == code)
                    return exists;
                else
                    return null;
            }
        }

        /// <summary>
        /// Материал или конструкция?
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool? IsMaterial(this DbCodificatorItem item)
        {
            // Delegates to the string overload, so a null or empty Code gives null.
            return IsMaterial(item.Code);
        }

        /// <summary>
        /// Является ли ресурс оборудованием?
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool IsEquipment(this DbCodificatorItem item)
        {
            // Delegates to the prefix check, so a null Code gives false.
            return IsEquipment(item.Code);
        }

        /// <summary>
        /// Материал или конструкция?
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static bool? IsMaterial(string code)
        {
            // The result has three values: true or false for the prefixes handled below, and null
            // for an empty code, an unlisted first character, or a one-character code starting
            // with '1' or '3'.
            if (!string.IsNullOrEmpty(code))
            {
                switch (code[0])
                {
                    // For '1' the second character decides: "10…" → false, "11…" → true. Any other
                    // second character, or none, breaks out to null.
                    case '1':
                        if (code.Length > 1)
                            switch (code[1])
                            {
                                case '0': return false;
                                case '1': return true;
                            }
                        break;

                    // Any code starting with '2' is false, whatever its length.
                    case '2': return false;

                    // For '3' the second character decides: 0, 1, 4 and 9 give true; 2, 5, 6, 7
                    // and 8 give false. '3' has no case, so "33…" → null.
                    case '3':
                        if (code.Length > 1)
                            switch (code[1])
                            {
                                case '0': return true;
                                case '1': return true;
                                case '2': return false;
                                case '4': return true;
                                case '5': return false;
                                case '6': return false;
                                case '7': return false;
                                case '8': return false;
                                case '9': return true;
                            }
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Является ли ресурс оборудованием?
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static bool IsEquipment(string code)
        {
            // Only the prefix "830" counts, e.g. "8301…" → true and "83" → false. The
            // null-conditional turns a null code into false instead of an exception.
            return code?.StartsWith("830") ?? false;
        }

        /// <summary>
        /// Создаём обертку ресурса ссылок
        /// </summary>
        /// <param name="record"></param>
        private static DbCodificatorItem CreateWrapper(this ICodificatorFindedItem record)
        {
            // Copies the record field by field in the constructor's parameter order, with Unit
            // before the prices. The double arguments must stay in step with that order, because
            // swapping two of them would still compile.
            return new DbCodificatorItem(record.Id, record.Name, record.FullName, record.Code, record.Unit,
                record.Price, record.Price_CURRENT, record.Price_OPT, record.Price_OPT_CURRENT, record.Transport, record.Massa, record.Index);
        }

        /// <summary>
        /// Создать обертку для кодификатора по известному идентификатору записи
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DbCodificatorItem CreateById(Guid id, Guid idRoot)
        {
            // The connection is disposed as soon as the single lookup returns.
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Goes straight to the database by id and root id without consulting the
                // CurrentCache slot that CreateByCode uses.
                var record = connection.Codificator_Full_FindById_NoCached(id, idRoot);
                // A missing record gives default(DbCodificatorItem): Id is Guid.Empty, strings are
                // null and numbers are 0. The Applay methods treat this as the not-found case.
                return record != null ? record.CreateWrapper() : new DbCodificatorItem();
            }
        }

        /// <summary>
        /// Создать обертку для кодификатора по известному коду материала и гиду кодификатора
        /// </summary>
        /// <param name="codificatorId"></param>
        /// <returns></returns>
        public static DbCodificatorItem CreateByCode(Guid codificatorId, string code, int typeSystem)
        {
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // A non-null connection is passed, so GetCodiferByCode uses this one and never
                // opens its own.
                var record = GetCodiferByCode(codificatorId, code, typeSystem, connection);
                // Not found gives an empty struct that keeps the requested code.
                return record != null ? record.CreateWrapper() : new DbCodificatorItem { Code = code };
            }
        }

        /// <summary>
        /// Структрка - обертка кодификатора
        /// </summary>
        public struct DbCodificatorItem
        {
            /// <summary>
            /// As a struct, the item is copied on assignment and when it is passed to the Applay
            /// extensions, so setting a property on a copy leaves the caller's value unchanged. The
            /// default value has Id == Guid.Empty, which marks a record that was not found.
            /// </summary>
            Guid id;

            string name;
            string fullName;
            string code;

            double priceBasic;
            double priceCurrent;

            double priceOptBasic;
            double priceOptCurrent;

            double transportCurrent;

            double grossMass;

            /// <summary>
            /// Loaded as the line's price index only when the line was already indexed and the value
            /// is not 0. A value of 0 clears the line's index flag and index 1 is loaded.
            /// </summary>
            double index;

            string unit;

            /// <summary>
            /// Создание новой структуры
            /// </summary>
            public DbCodificatorItem(Guid id,
                string name, string fullName, string code, string unit,
                double priceBasic, double priceCurrent,
                double priceOptBasic, double priceOptCurrent,
                double transportCurrent, double grossMass, double index)
            {
                this.id = id;
                
                this.name = name;
                this.fullName = fullName;
                this.code = code;

                this.priceBasic = priceBasic;
                this.priceCurrent = priceCurrent;

                this.priceOptBasic = priceOptBasic;
                this.priceOptCurrent = priceOptCurrent;

                this.transportCurrent = transportCurrent;

                this.unit = unit;

                this.grossMass = grossMass;
                this.index = index;
            }

            /// <summary>
            /// Идентификатор записи в базе данных
            /// </summary>
            public Guid Id { get { return id; } set { id = value; } }
            /// <summary>
            /// Полное название
            /// </summary>
            public string FullName { get { return fullName; } set { fullName = value; } }
            /// <summary>
            /// Краткое назание
            /// </summary>
            public string Name { get { return name; } set { name = value; } }
            /// <summary>
            /// Код записи
            /// </summary>
            public string Code { get { return code; } set { code = value; } }
            /// <summary>
            /// Индекс (множитель к цене)
            /// </summary>
            public double Index { get { return index; } set { index = value; } }
            /// <summary>
            /// Масса (для ресурсов = исходная масса ресурса, для ссылок - масса для фоймулы разноски)
            /// </summary>
            public double GrossMass { get { return grossMass; } set { grossMass = value; } }
            /// <summary>
            /// Базовая цена
            /// </summary>
            public double PriceBasic { get { return priceBasic; } set { priceBasic = value; } }
            /// <summary>
            /// Текущая цена
            /// </summary>
            public double PriceCurrent { get { return priceCurrent; } set { priceCurrent = value; } }
            /// <summary>
            /// Оптовая базовая цена
            /// </summary>
            public double PriceOptBasic { get { return priceOptBasic; } set { priceOptBasic = value; } }
            /// <summary>
            /// Текущая оптовая цена
            /// </summary>
            public double PriceOptCurrent { get { return priceOptCurrent; } set { priceOptCurrent = value; } }
            /// <summary>
            /// Текущая транспортная цена
            /// </summary>
            public double TransportCurrent { get { return transportCurrent; } set { transportCurrent = value; } }
            /// <summary>
            /// Единица измерения
            /// </summary>
            public string Unit { get { return unit; } set { unit = value; } }
        }

        #region ApplayDbItem
        /// <summary>
        /// Применить характеристики записи на складе материалов к записи расцены
        /// </summary>
        /// <param name="item"></param>
        /// <param name="material"></param>
        /// <returns></returns>
        public static IEstimateMaterial ApplayDbItem(this DbCodificatorItem item, IEstimateMaterial material,  IEstimateLocal estimate)
        {
            // Сохраняем признак скорректированной цены (с индексом)
            var indeksed = material.CostIndecesLoaded;

            // The line's index flag was read before any loading, so the value restored at the end
            // is the one the line had on entry. Guid.Empty marks an item that CreateById or
            // CreateByCode could not find.
            if (item.Id == Guid.Empty)
            {
                // Not-found branch: a non-blank requested code is kept, otherwise "xxx" is
                // written. The existing name gets a not-defined prefix, and price, transport and
                // mass are zeroed.
                material.Code = (item.Code == null || item.Code.Trim() == string.Empty) ? "xxx" : item.Code;
                material.NameSaved = "Материал не определён: " + material.NameSaved;
                material.Unit = item.Unit.EmptyDef("?");

                material.LoadPriceCost(estimate, 0, 0, true);
                material.LoadCostTransportationToSite(estimate, 0);
                material.LoadMass(estimate, 0);
            }
            else
            {
                // Found branch: the code is wrapped as a CostCode of type None. Name, unit,
                // prices, transport and mass come from the item, with fallbacks for an empty name
                // or unit.
                material.Code = new CostCode(CostCode.enumType.None, code: item.Code);

                material.NameSaved = item.Name.EmptyDef("Материал без имени");
                material.Unit = item.Unit.EmptyDef("?");

                // The last argument is always true for materials, while the machine overload
                // passes IsEquipment() in the same position.
                material.LoadPriceCost(
                    estimate,
                    item.PriceBasic,
                    item.PriceCurrent,
                    true);

                material.LoadCostTransportationToSite(
                    estimate,
                    item.TransportCurrent);

                material.LoadMass(
                    estimate,
                    item.GrossMass);
            }

            // Восстанавливаем признак индекса для цены, даже если применение было ошибкой
            // не логично добавлять новый индекс при повторном нажатии на применить КФЭ
            material.CostIndecesLoaded = indeksed && item.Index != 0;

            // Загружаем индекс
            material.LoadPriceIndex(estimate, material.CostIndecesLoaded ? item.Index : 1);

            // The same instance is returned for chaining. Index trace: flag true on entry with
            // Index 1.2 → flag stays true and index 1.2 is loaded. Flag true with Index 0 → flag
            // cleared and index 1. Flag false on entry → flag false and index 1, whatever
            // item.Index holds.
            return material;
        }

        /// <summary>
        /// Применить характеристики записи на складе машин к записи расцены
        /// </summary>
        /// <param name="item"></param>
        /// <param name="machine"></param>
        /// <returns></returns>
        public static IEstimateMachine ApplayDbItem(this DbCodificatorItem item, IEstimateMachine machine, IEstimateLocal estimate)
        {
            // Сохраняем признак скорректированной цены (с индексом)
            var indeksed = machine.CostIndecesLoaded;

            // Same flow as the material overload, except that no mass is loaded and the equipment
            // flag comes from the code.
            if (item.Id == Guid.Empty)
            {
                machine.Code = (item.Code == null || item.Code.Trim() == string.Empty) ? "xxx" : item.Code;
                machine.NameSaved = "Механизм не определён: " + machine.NameSaved;
                machine.Unit = item.Unit.EmptyDef("?");

                machine.LoadPriceCost(estimate, 0, 0, true);
                machine.LoadCostTransportationToSite(estimate, 0);
            }
            else
            {
                machine.Code = new CostCode(CostCode.enumType.None, code: item.Code);

                machine.NameSaved = item.Name.EmptyDef("Механизм без имени");
                machine.Unit = item.Unit.EmptyDef("?");

                // IsEquipment() supplies the last argument, e.g. an item coded "830…" passes true.
                machine.LoadPriceCost(
                    estimate,
                    item.PriceBasic,
                    item.PriceCurrent,
                    item.IsEquipment());

                machine.LoadCostTransportationToSite(
                    estimate,
                    item.TransportCurrent);
            }

            // Восстанавливаем признак индекса для цены, даже если применение было ошибкой
            // не логично добавлять новый индекс при повторном нажатии на применить КФЭ
            machine.CostIndecesLoaded = indeksed && item.Index != 0;

            // Загружаем индекс
            machine.LoadPriceIndex(estimate, machine.CostIndecesLoaded ? item.Index : 1);

            // Index handling traces as for materials: a flag that is false on entry loads index 1
            // and stays false.
            return machine;
        }

        /// <summary>
        /// Применить характеристики записи на складе материалов к записи расцены, по цене
        /// </summary>
        /// <param name="item"></param>
        /// <param name="material"></param>
        /// <returns></returns>
        public static IEstimateMaterial ApplayCostDbItem(this DbCodificatorItem item, IEstimateMaterial material, IEstimateLocal estimate)
        {
            // Сохраняем признак скорректированной цены (с индексом)
            var indeksed = material.CostIndecesLoaded;

            // Unlike ApplayDbItem there is no Guid.Empty check, and name and unit are left as they
            // are. Only code, prices, transport, mass and index are replaced, so a default item
            // passes 0 for each price.
            material.Code = new CostCode(CostCode.enumType.None, code: item.Code);

            material.LoadPriceCost(
                estimate,
                item.PriceBasic,
                item.PriceCurrent,
                true);

            material.LoadCostTransportationToSite(
                estimate,
                item.TransportCurrent);

            material.LoadMass(
                estimate,
                item.GrossMass);

            // Восстанавливаем признак индекса для цены, даже если применение было ошибкой
            // не логично добавлять новый индекс при повторном нажатии на применить КФЭ
            material.CostIndecesLoaded = indeksed && item.Index != 0;

            // Загружаем индекс
            material.LoadPriceIndex(estimate, material.CostIndecesLoaded ? item.Index : 1);

            // Returns the same instance, with the index flag kept only if it was set on entry and
            // item.Index is non-zero.
            return material;
        }

        /// <summary>
        /// Применить характеристики записи на складе машин к записи расцены, по цене
        /// </summary>
        /// <param name="item"></param>
        /// <param name="machine"></param>
        /// <returns></returns>
        public static IEstimateMachine ApplayCostDbItem(this DbCodificatorItem item, IEstimateMachine machine, IEstimateLocal estimate)
        {
            // Сохраняем признак скорректированной цены (с индексом)
            var indeksed = machine.CostIndecesLoaded;

            // Machine counterpart: only code, prices with the equipment flag, transport and index
            // are set. Name, unit and mass are not touched.
            machine.Code = new CostCode(CostCode.enumType.None, code: item.Code);

            machine.LoadPriceCost(
                estimate,
                item.PriceBasic,
                item.PriceCurrent,
                item.IsEquipment());

            machine.LoadCostTransportationToSite(
                estimate,
                item.TransportCurrent);

            // Восстанавливаем признак индекса для цены, даже если применение было ошибкой
            // не логично добавлять новый индекс при повторном нажатии на применить КФЭ
            machine.CostIndecesLoaded = indeksed && item.Index != 0;

            // Загружаем индекс
            machine.LoadPriceIndex(estimate, machine.CostIndecesLoaded ? item.Index : 1);

            return machine;
        }

        /// <summary>
        /// Применить характеристики записи на складе материалов к записи расцены
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mainResource"></param>
        /// <returns></returns>
        public static IEstimateMainResource ApplayDbItem(this DbCodificatorItem item, IEstimateMainResource mainResource, IEstimateLocal estimate)
        {
            // The material test comes first, so an object implementing both interfaces is handled
            // as a material. Any other type throws, with a message pointing to the normative
            // parameters.
            if (mainResource is IEstimateMaterial material)
                ApplayDbItem(item, material, estimate);
            else if (mainResource is IEstimateMachine machine)
                ApplayDbItem(item, machine, estimate);
            else
                throw new Exception("Не определенный тип основного производственного ресурса - см. нормативные параметры!");

            // The argument itself is returned. The inner overload's result is ignored because it
            // is the same instance.
            return mainResource;
        }

        /// <summary>
        /// Применить характеристики записи на складе материалов к записи расцены, по цене
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mainResource"></param>
        /// <returns></returns>
        public static IEstimateMainResource ApplayCostDbItem(this DbCodificatorItem item, IEstimateMainResource mainResource, IEstimateLocal estimate)
        {
            // Same dispatch as ApplayDbItem, routed to the price-only overloads.
            if (mainResource is IEstimateMaterial material)
                ApplayCostDbItem(item, material, estimate);
            else if (mainResource is IEstimateMachine machine)
                ApplayCostDbItem(item, machine, estimate);
            else
                throw new Exception("Не определенный тип основного производственного ресурса - см. нормативные параметры!");

            return mainResource;
        }
        #endregion
    }
}
