// Stands in for the missing CaltabexDatabase library: codificator records by code within a codificator (id_root) and type
// system, or by id, and the codificator costs of a work link's resources (by their codes).
using System.Collections.Generic;
using System;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using EvtaVo.Rb;

namespace CaltabexDatabase
{
    public static class CodificatorFinders
    {
        public static ICodificatorFindedItem Codificator_Full_FindByCode(this ReferenceConnection connection, Guid codificatorId, string code, int typeSystem) =>
            connection.Select<CodificatorFindedItem>("SELECT * FROM codificator WHERE id_root = @p0 AND code = @p1 AND type_system = @p2",
                codificatorId, code, typeSystem).FirstOrDefault();

        public static ICodificatorFindedItem Codificator_Full_FindById_NoCached(this ReferenceConnection connection, Guid id, Guid idRoot) =>
            connection.Select<CodificatorFindedItem>("SELECT * FROM codificator WHERE id = @p0 AND id_root = @p1", id, idRoot).FirstOrDefault();

        public static void LoadEquipmentOfCodificator(this AtForWork work, ReferenceConnection connection, IEstimateLocal estimate) =>
            LoadOfCodificator(work.Equipments, true, connection, estimate);

        public static void LoadWorkersOfCodificator(this AtForWork work, ReferenceConnection connection, IEstimateLocal estimate) =>
            LoadOfCodificator(work.Workers, false, connection, estimate);

        public static void LoadMachineOfCodificator(this AtForWork work, ReferenceConnection connection, IEstimateLocal estimate) =>
            LoadOfCodificator(work.Machines, false, connection, estimate);

        public static void LoadMaterialOfCodificator(this AtForWork work, ReferenceConnection connection, IEstimateLocal estimate) =>
            LoadOfCodificator(work.Materials, false, connection, estimate);

        private static void LoadOfCodificator(IEnumerable<IEstimateMainResource> resources, bool equipment, ReferenceConnection connection, IEstimateLocal estimate)
        {
            foreach (var resource in resources)
            {
                var record = connection.Select<CodificatorFindedItem>("SELECT * FROM codificator WHERE code = @p0", resource.Code?.Code).FirstOrDefault();
                if (record == null) continue;
                resource.LoadPriceCost(estimate, record.Price, record.Price_CURRENT, equipment);
                resource.LoadCostTransportationToSite(estimate, record.Transport);
            }
        }
    }
}
