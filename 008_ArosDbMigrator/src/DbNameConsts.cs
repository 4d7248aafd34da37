/*
 * The names of the tables the migrator moves and clears, old and new base alike. The lists of local,
 * object and composite estimates and of acts, and the estimates' links, are the main base's tables
 * that 009 describes, in the old layout (Main, with the ALTER_VERSION the version is read from) as
 * in the new one (MainTurbo) that the program makes and reads. The spelling of the others in the
 * product's bases is not in the repository: each of them stands for itself.
 */
namespace ArosDbMigrator
{
    /// <summary>
    /// Holds only compile-time string constants. A const value is copied into every assembly that
    /// reads it when that assembly is compiled, and that includes the test assembly let in by
    /// InternalsVisibleTo, so changing a value means rebuilding those users too.
    /// </summary>
    internal static class DbNameConsts
    {
        /// <summary>
        /// Most constants here have a value equal to their own name. Renaming such a constant
        /// leaves the table name as it is, while editing the string changes which table is meant.
        /// </summary>
        internal const string BasePriceINDEXFACTOR = "BasePriceINDEXFACTOR";
        internal const string BasePriceINDICES = "BasePriceINDICES";
        internal const string BasePriceMaterial = "BasePriceMaterial";
        internal const string BasePriceRESOURCES = "BasePriceRESOURCES";
        internal const string BasePriceRegion = "BasePriceRegion";
        internal const string BasePriceRegionList = "BasePriceRegionList";
        internal const string BasePriceSOTISSTEEL = "BasePriceSOTISSTEEL";
        internal const string BlockFormationInWork = "BlockFormationInWork";
        internal const string BlockResource = "BlockResource";
        internal const string BlockResourceInWork = "BlockResourceInWork";
        internal const string BlockWork = "BlockWork";
        internal const string C_PATH_LIST = "C_PATH_LIST";
        internal const string CSProjectStagesVolume = "CSProjectStagesVolume";
        internal const string CSProject_Object = "CSProject_Object";
        internal const string CalcMethods = "CalcMethods";
        internal const string CodifList = "CodifList";
        internal const string CoefficientOnNR = "CoefficientOnNR";
        internal const string CoefficientOnSP = "CoefficientOnSP";
        internal const string CoefficientsForPrice = "CoefficientsForPrice";
        /// <summary>
        /// One of the few constants whose name and value differ: the code uses a descriptive name
        /// and the value is the S_-prefixed table name, so search SQL text for S_COMPOSITE, not
        /// CompositeEstimate.
        /// </summary>
        internal const string CompositeEstimate = "S_COMPOSITE";
        internal const string CountWorkInActINObject = "CountWorkInActINObject";
        internal const string CreatingReportInterface = "CreatingReportInterface";
        internal const string CsLpuHolder = "CsLpuHolder";
        internal const string DocumentGetList = "DocumentGetList";
        internal const string DocumentGetTable = "DocumentGetTable";
        internal const string FolderForCoef = "FolderForCoef";
        internal const string FolderForNormatives = "FolderForNormatives";
        internal const string FolderOffers = "FolderOffers";
        internal const string FolderTariff = "FolderTariff";
        internal const string GrandSmeta = "GrandSmeta";
        internal const string ImageForAct = "ImageForAct";
        internal const string ImportBaseIndicator = "ImportBaseIndicator";
        internal const string ImportBaseReport = "ImportBaseReport";
        internal const string ImportBaseTitle = "ImportBaseTitle";
        internal const string IndexBaseCoef = "IndexBaseCoef";
        internal const string IndexCreatingDocumentList = "IndexCreatingDocumentList";
        /// <summary>
        /// Same split as CompositeEstimate: S_ACT is the table's name, and ListOfActs is only the
        /// name used in code.
        /// </summary>
        internal const string ListOfActs = "S_ACT";
        internal const string LocalEstimateAct = "LocalEstimateAct";
        /// <summary>
        /// S_PATH is also the stem of the two S_PATH_2_ link names below, so changing this value
        /// does not change theirs.
        /// </summary>
        internal const string LocalEstimates = "S_PATH";
        internal const string LocalRepair = "LocalRepair";
        /// <summary>
        /// Both link values follow the pattern S_PATH_2_ plus another table's value, here
        /// S_COMPOSITE and, on the next line, S_OBJECT. Keep the two in step by hand if either
        /// table name changes.
        /// </summary>
        internal const string LocalToComposite = "S_PATH_2_COMPOSITE";
        internal const string LocalToObject = "S_PATH_2_OBJECT";
        /// <summary>
        /// Unlike its neighbours LocalToComposite and LocalToObject, this value is its own name
        /// rather than an S_PATH_2_ form, so it does not follow the S_ naming.
        /// </summary>
        internal const string LocalToAct = "LocalToAct";
        internal const string Lpu = "Lpu";
        internal const string LpuResourceInProject = "LpuResourceInProject";
        internal const string LpuWorkInProject = "LpuWorkInProject";
        internal const string NSI_UnitKiz = "NSI_UnitKiz";
        internal const string Normative = "Normative";
        internal const string NormativeListEx = "NormativeListEx";
        /// <summary>
        /// ObjectEstimatesImport carries the value S_OBJECT, and ObjectToComposite below joins it
        /// to S_COMPOSITE's name with the same _2_ pattern the S_PATH links use.
        /// </summary>
        internal const string ObjectEstimatesImport = "S_OBJECT";
        internal const string ObjectToComposite = "S_OBJECT_2_COMPOSITE";
        internal const string Offer = "Offer";
        internal const string PriceMaterialInObject = "PriceMaterialInObject";
        internal const string PriceNormative = "PriceNormative";
        internal const string ProjectCalcMethods = "ProjectCalcMethods";
        internal const string ProviderList = "ProviderList";
        internal const string REF_REGION_LIST = "REF_REGION_LIST";
        internal const string ResourceInActINObject = "ResourceInActINObject";
        internal const string ResourceInLocalEstimate = "ResourceInLocalEstimate";
        internal const string ResourcesCostListEx = "ResourcesCostListEx";
        internal const string TableOnC = "TableOnC";
        internal const string Tariff = "Tariff";
        internal const string UserListReport = "UserListReport";
        internal const string UserReportTable = "UserReportTable";
        internal const string UserTextReport = "UserTextReport";
        internal const string Value3InList = "Value3InList";
        internal const string ValueReportList = "ValueReportList";
        internal const string WorkInActINObject = "WorkInActINObject";
        internal const string WorkInLocalEstimate = "WorkInLocalEstimate";
    }
}
