// Stands in for the missing ArosCore library (the estimate model): a price (rate) line of an estimate: its resources, charges, indexes,
// use-indexes setting and cost total; what the rate reference loads into it (codes, description, parameters, flags, work type,
// costs, line calculator) and its line indexes.
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records.Resources;
using ZalviRix.CommonEnums.LineCompositionCalulations;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimatePrice : IEstimateJobRecord
    {
        IList<IEstimateResource> Resources { get; }

        IList<IEstimateCharge> Charges { get; }

        IList<IEstimateIndex> Indexes { get; }

        bool UseIndexes { get; }

        ICostTotal CostTotal { get; }

        string Code { get; }

        int TypeSystem { get; }

        string CodeRel { get; set; }

        int DepartmentIndex { get; set; }

        int CodifierIndex { get; set; }

        string DescriptionSaved { get; set; }

        string OriginalResourcesCode { get; set; }

        string CellParameter { get; set; }

        string Parameter { get; set; }

        string ExpandOriginalResource { get; set; }

        double Speed { get; set; }

        string SpeedUnitId { get; set; }

        double LaborCostsCoefficient { get; set; }

        bool BaseCostCode { get; set; }

        bool DismantlingFlag { get; set; }

        bool ManualMachineLabour { get; set; }

        bool MaterialsByOwner { get; set; }

        Guid? ClassificationKindWork_Id { get; set; }

        string ClassificationKindWork_Name { get; set; }

        type_RowCalculator LineCompositionType { get; set; }

        double Amount { get; set; }

        string Note { get; set; }

        PriceInfoComplete InfoComplete { get; }

        void LoadPriceCost(IEstimateLocal estimate, double priceBasic, double priceCurrent0, double priceOptCurrent0, double priceOptBasic,
            double zpPriceBasic, double zpPriceCurrent0, double waterPriceCurrent0, double waterPriceBasic);

        void ClearAllLineComponentIndexes();

        void LoadLineIndex(_Li_Index index);

        void LoadLineWaitedIndex(_Li_Index index);
    }
}
