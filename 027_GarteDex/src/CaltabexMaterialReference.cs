/*
 * Builds estimate material lines from records of the material reference database, and maps a
 * material line back to the id of its record. Code lookups first rewrite the fourth character of
 * the code to '1' and set the record's Rental flag if that character was '2'. The cached variant
 * stores only non-rental records in its slot per typeSystem. LoadMaterial creates an empty
 * material on the estimate and takes name, unit and prices from the record's price entry for the
 * project and optional zone, or uses the estimate's PriceNotFound value. It then loads a norm
 * through the estimate's formula. FindMaterial searches the database by path parts and measure.
 */
using ArosCore.Interfaces.Records.Resources;
using ArosCore.Interfaces.Records;
using CaltabexDatabase;
using ICaltabexConnection = CaltabexDatabase.ReferenceConnection;
using EvtaVo.Rb;
using EvtaVo.Rb.Public.M_PATH;
using EvtaVo.Rb.Public.M_PATH.Cached;
using ZalviRix;
using System;

namespace GarteDex
{
    public static class CaltabexMaterialReference
    {
        /// <summary>
        /// Кешируем сауцер типа БД кодификатора
        /// </summary>
        static readonly Guid Saucer = ZalviRix.Saucer.GetSaucer(ZalviRix.Saucer.enumSaucer.db_Codificator);

        /// <summary>
        /// Применить нормативную базу
        /// </summary>
        public static void ApplayCodificatorToMaterial(IEstimateMaterial material, IEstimateLocal estimate, bool violent, ICaltabexConnection defaultConnection)
        {
        }

        /// <summary>
        /// Поиск записи и создание новой ссылки на гтериал
        /// </summary>
        /// <param name="record"></param>
        /// <param name="estimate"></param>
        private static IEstimateMaterial LoadMaterial(Item record, IEstimateLocal estimate, int? customZone, bool getCostFromCodificator)
        {
            // A code or id the base lacks gives no material, as a missing price record gives no price.
            if (record == null) return null;

            // customZone is passed through to the price lookup, and the public overloads default
            // it to null.
            var price = record.GetRef_Price_(estimate?.Project_Index ?? 0, customZone);

            var material = estimate.NewEmptyMaterial();

            // Rental comes from the record's Rental flag, which a lookup by code sets from the
            // requested code's fourth character.
            if (record.Rental) material.RentalFlag = true;

            material.Code = new CostCode(codeSystem: CostCode.enumType.Unit_Material, code: record.Code);

            // Two ItemRate_Old values are rewritten in place on the price entry. A null price or a
            // null ItemRate_Old matches neither test, because the null-conditional chain yields
            // null, which equals neither string.
            if (price?.ItemRate_Old?.Trim() == "мет")
                price.ItemRate_Old = "в тн";
            else if (price?.ItemRate_Old?.Trim() == "")
                price.ItemRate_Old = "в тыс.шт ";

            if (price != null)
            {
                // Found: name and unit come from the price entry and prices from its base and
                // current values. Transport and mass are set to 0.
                material.NameSaved = price.Name.EmptyDef("Нет данных: ");
                material.Unit = price.Id_Unit.ToShortString("?");
                material.LoadPriceCost(estimate, price.Price_Base, price.Price_Current);
                material.LoadCostTransportationToSite(estimate, 0);
                material.LoadMass(estimate, 0);
            }
            else
            {
                // Not found: the name prefers FullName over Name, and both prices take
                // estimate.PriceNotFound rather than 0.
                material.NameSaved = (record.FullName ?? record.Name).EmptyDef("Материал не определён: ");
                material.Unit = record.Id_Unit.ToShortString("?");
                material.LoadPriceCost(estimate, estimate.PriceNotFound, estimate.PriceNotFound);
                material.LoadCostTransportationToSite(estimate, 0);
                material.LoadMass(estimate, 0);
            }

            // Грузим норматив и КФЭ при наличии
            if (material.Npp_OrgType == 0)
            estimate.LoaNormalFromFormula(null, null, material,
                material.Unit.Trim().ToLower(),
                material.NameSaved.Trim().ToLower());

            // The norm step above runs only when Npp_OrgType is 0. It receives Unit and NameSaved
            // trimmed and lowercased, so both must be non-null by then.
            return material;
        }

            /// <summary>
            /// Поиск записи по известному коду из коректной базы данных материалов
            /// </summary>
            /// <param name="code"></param>
            /// <param name="typeSystem"></param>
            private static Item GetMaterialByCode(string code, int typeSystem)
        {
            // Задеём соединение с БД сауцера
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Delegates with the fresh connection, so the cache slot check runs on it.
                return GetMaterialByCode(code, typeSystem, connection);
            }
        }

        /// <summary>
        /// Поиск записи по известному коду из коректной базы данных материалов
        /// </summary>
        /// <param name="code"></param>
        private static Item GetMaterialByCode(string code)
        {
            // Задеём соединение с БД сауцера
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // The code must have at least four characters. The fourth character becomes '1'
                // for the lookup, and a '2' there marks rental, e.g. "1012345" → lookup "1011345"
                // with Rental true, while "1011345" is looked up unchanged with Rental false.
                var isRental = code[3] == '2';
                code = code.Remove(3, 1);
                code = code.Insert(3, "1");
                var result = connection.M_PATH_Find_Code(code);
                // Rental is assigned after the query, so it reflects the requested code rather
                // than the stored record.
                if (result != null) result.Rental = isRental;
                return result;
            }
        }

        /// <summary>
        /// Поиск записи по известному коду из коректной базы данных материалов
        /// </summary>
        /// <param name="code"></param>
        /// <param name="typeSystem"></param>
        /// <param name="connection"></param>
        private static Item GetMaterialByCode(string code, int typeSystem, ICaltabexConnection connection)
        {
            // Задаём соединение с БД сауцера
            if (connection == null) connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.SessionTime);

            // On a miss (an empty slot or a slot holding another code) the code is rewritten
            // exactly as in the uncached overload before the query.
            if (connection.CurrentCache.NotExist(UserCache.CacheMaterials, typeSystem)
                || ((Item)connection.CurrentCache.Get(UserCache.CacheMaterials, typeSystem)).Code != code)
            {
                var isRental = code[3] == '2';
                code = code.Remove(3, 1);
                code = code.Insert(3, "1");

                var item = connection.M_PATH_Find_Code(code);
                if (item != null)
                {
                    // Only a non-rental result goes into the slot. A rental result is returned,
                    // but the next call queries again.
                    if (!isRental) connection.CurrentCache.Store(UserCache.CacheMaterials, typeSystem, item);
                    item.Rental = isRental;
                }

                return item;
            }
            else
            {
                // A hit is a stored Code equal to the code as passed, with no rewriting.
                var exists = (Item)connection.CurrentCache.Get(UserCache.CacheMaterials, typeSystem);
                if (exists == null || exists.Code == code)
                    return exists;
                else
                    return null;
            }
        }

        /// <summary>
        /// Создание ссылки на материал по известному идентификатору записи
        /// </summary>
        public static IEstimateMaterial LoadMaterialById(Guid id, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            // No code rewriting happens on the lookup by id.
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Возможно это материал с арматурой, а не просто арматура                
                return LoadMaterial(connection.M_PATH_Find_Id(id), estimate, customZone, getCostFromCodificator);
            }
        }

        /// <summary>
        /// Создание ссылки на материал по известному коду
        /// </summary>
        /// <param name="code"></param>
        /// <param name="estimate"></param>
        public static IEstimateMaterial LoadMaterialByCode(string code, int typeSystem, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            // Возможно это материал с арматурой, а не просто арматура
            return LoadMaterial(GetMaterialByCode(code, typeSystem), estimate, customZone, getCostFromCodificator);
        }

        /// <summary>
        /// Создание ссылки на материал по известному коду
        /// </summary>
        public static IEstimateMaterial LoadMaterialByCode(string code, IEstimateLocal estimate, bool getCostFromCodificator, int? customZone = null)
        {
            // Возможно это материал с арматурой, а не просто арматура
            return LoadMaterial(GetMaterialByCode(code), estimate, customZone, getCostFromCodificator);
        }

        /// <summary>
        /// Создание ссылки на материал по известному коду
        /// </summary>
        public static IEstimateMaterial LoadMaterialByCode(string code, int typeSystem, ICaltabexConnection connection, IEstimateLocal estimate, int? customZone = null)
        {
            // Возможно это материал с арматурой, а не просто арматура
            return LoadMaterial(GetMaterialByCode(code, typeSystem, connection), estimate, customZone, getCostFromCodificator: false);
        }

        /// <summary>
        /// Находит идентефикатор записи в соогласии с указанной ссылкой
        /// </summary>
        public static Guid FindMaterial(IEstimateMaterial material)
        {
            using (var connection = new ICaltabexConnection(Saucer, ICaltabexConnection.CachingTime.FastAction))
            {
                // Path parts come from the code relative to the price owner. The rate search uses
                // group, division and style, then filters by measure.
                var pathCode = material.Code.ToPathsCode(material.PriceOwner);

                if (pathCode != null)
                {
                    // this.ToPathsCode() check inside for material

                    // Ищем информацию о ресурсе по его коду
                    var rates = connection.M_PATH_Find_InfByPatch_Public_Cached(
                        patch1: pathCode.group,
                        patch2: pathCode.division,
                        patch3: pathCode.style);

                    // As in FindMachine, only the first rate with a matching measure is tried. A
                    // missing group or item breaks out with Guid.Empty.
                    foreach (var rate in rates)
                    {
                        if (rate.Rate != pathCode.meashure) continue;

                        var group = connection.M_PATH_Find_Group(pathCode.group, pathCode.codeType);

                        if (group != null)
                        {
                            Item item = null;

                            // Material and construction-connection codes are looked up by rate
                            // code plus one of two ownership strings chosen by the rental flag.
                            // Other types are looked up by rate code and code type.
                            if (pathCode.codeType == CostCode.enumType.Unit_Material
                                || pathCode.codeType == CostCode.enumType.Resource_ConstructionConnect)
                            {
                                if ((material.Code as CostCode)?.Rental == true)
                                {
                                    // A rental material code forces the rental string below and
                                    // clears reading.
                                    pathCode.rental = true;
                                    pathCode.reading = false;
                                }

                                item = connection.M_PATH_Find_Code(rate.Code, pathCode.rental == true ? "в поль" : "в соб");
                            }
                            else
                            {
                                item = connection.M_PATH_Find_Code(rate.Code, pathCode.codeType);
                            }

                            if (item != null)
                            {
                                return item.Id;
                            }
                        }

                        break;
                    }
                }
            }

            // Guid.Empty also covers a null path code and an empty rate list.
            return Guid.Empty;
        }
    }
}
