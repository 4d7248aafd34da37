/*
 * Fixed integer identifiers for estimate and catalogue kinds, numbered 1 to 24 without gaps;
 * idOther sits at int.MaxValue, above every numbered kind.
 */
namespace SolroTro
{
    public static class TypeSystemConsts
    {
        /// <summary>
        /// Writable statics starting as 11 and 12; reassigning them leaves idMaterial and
        /// idEquipment unchanged.
        /// </summary>
        public static int MainMaterialTypeSystem = idMaterial;
        public static int EquipmentTypeSystem = idEquipment;

        /// <summary>
        /// Const values are copied into calling assemblies when compiled, so renumbering one
        /// requires rebuilding those callers.
        /// </summary>
        public const int idConstruction = 1;
        public const int idAssembling = 2;
        public const int idRepair = 3;
        public const int idStartingUpAndAdjustment = 4;
        public const int idRestoration = 5;
        public const int idDesign = 6;
        public const int idAggregative = 7;
        public const int idHandling = 8;
        public const int idFreight = 9;
        public const int idEngineeringSurvey = 10;
        public const int idMaterial = 11;
        public const int idEquipment = 12;
        public const int idCodificator = 13;
        public const int idMechanism = 14;
        public const int idPriceList = 15;
        public const int idText = 16;
        public const int idContract = 17;
        public const int idRepairOfEquipment = 18;
        public const int idServicingAndRepairOfCity = 19;
        public const int idSelebrating = 20;
        public const int idExploitationAndRepair = 21;
        public const int idExploitationBudget = 22;
        public const int idZonedMaterial = 23;
        public const int idPriceZonedResources = 24;
        public const int idOther = int.MaxValue;
    }
}
