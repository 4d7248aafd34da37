// Stands in for the missing ArosCore library (the estimate model): a price (rate) line; the loads keep the values they are given.
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using ZalviRix.CommonEnums.LineCompositionCalulations;

namespace ArosCore.Classes
{
    public class EstimatePrice : EstimateRecord, IEstimatePrice
    {
        /// <summary>The id of the reference record the price was made from.</summary>
        public Guid ReferenceId { get; set; }

        public IList<IEstimateResource> Resources { get; } = new List<IEstimateResource>();

        public IList<IEstimateCharge> Charges { get; } = new List<IEstimateCharge>();

        public IList<IEstimateIndex> Indexes { get; } = new List<IEstimateIndex>();

        public bool UseIndexes { get; set; }

        public ICostTotal CostTotal { get; set; }

        public AtForWork AtForWork { get; } = new AtForWork();

        public string Code { get; set; }

        public int TypeSystem { get; set; }

        public string CodeRel { get; set; }

        public int DepartmentIndex { get; set; }

        public int CodifierIndex { get; set; }

        public string DescriptionSaved { get; set; }

        public string OriginalResourcesCode { get; set; }

        public string CellParameter { get; set; }

        public string Parameter { get; set; }

        public string ExpandOriginalResource { get; set; }

        public double Speed { get; set; }

        public string SpeedUnitId { get; set; }

        public double LaborCostsCoefficient { get; set; }

        public bool BaseCostCode { get; set; }

        public bool DismantlingFlag { get; set; }

        public bool ManualMachineLabour { get; set; }

        public bool MaterialsByOwner { get; set; }

        public Guid? ClassificationKindWork_Id { get; set; }

        public string ClassificationKindWork_Name { get; set; }

        public type_RowCalculator LineCompositionType { get; set; }

        public double Amount { get; set; }

        public string Note { get; set; }

        public PriceInfoComplete InfoComplete { get; } = new PriceInfoComplete();

        public double PriceBasic { get; private set; }
        public double PriceCurrent { get; private set; }
        public double PriceOptBasic { get; private set; }
        public double PriceOptCurrent { get; private set; }
        public double ZpPriceBasic { get; private set; }
        public double ZpPriceCurrent { get; private set; }
        public double WaterPriceBasic { get; private set; }
        public double WaterPriceCurrent { get; private set; }

        public List<_Li_Index> LineIndexes { get; } = new List<_Li_Index>();

        public List<_Li_Index> WaitedLineIndexes { get; } = new List<_Li_Index>();

        public void LoadPriceCost(IEstimateLocal estimate, double priceBasic, double priceCurrent0, double priceOptCurrent0, double priceOptBasic,
            double zpPriceBasic, double zpPriceCurrent0, double waterPriceCurrent0, double waterPriceBasic)
        {
            PriceBasic = priceBasic;
            PriceCurrent = priceCurrent0;
            PriceOptBasic = priceOptBasic;
            PriceOptCurrent = priceOptCurrent0;
            ZpPriceBasic = zpPriceBasic;
            ZpPriceCurrent = zpPriceCurrent0;
            WaterPriceBasic = waterPriceBasic;
            WaterPriceCurrent = waterPriceCurrent0;
        }

        public void ClearAllLineComponentIndexes()
        {
            LineIndexes.Clear();
            WaitedLineIndexes.Clear();
        }

        public void LoadLineIndex(_Li_Index index) => LineIndexes.Add(index);

        public void LoadLineWaitedIndex(_Li_Index index) => WaitedLineIndexes.Add(index);
    }
}
