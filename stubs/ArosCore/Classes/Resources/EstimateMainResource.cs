// Stands in for the missing ArosCore library (the estimate model): a main resource inside a resource line, or a material or machine line:
// the loads keep the values they are given.
using System;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes.Resources
{
    public class EstimateMainResource : EstimateResource, IEstimateMainResource
    {
        public string ParentedQt { get; set; }

        public IEstimateRecord ParentFrom { get; set; }

        public Guid MainId { get; set; }

        public CostCode Code { get; set; }

        public string NameSaved { get; set; }

        public string Unit { get; set; }

        public bool RentalFlag { get; set; }

        public IEstimatePrice PriceOwner { get; set; }

        public int Npp_OrgType { get; set; }

        public bool CostIndecesLoaded { get; set; }

        public double PriceBasic { get; private set; }

        public double PriceCurrent { get; private set; }

        public bool EquipmentPrice { get; private set; }

        public double CostTransportationToSite { get; private set; }

        public double Mass { get; private set; }

        public double PriceIndex { get; private set; } = 1;

        public void LoadPriceCost(IEstimateLocal estimate, double priceBasic, double priceCurrent0, bool equipment = false)
        {
            PriceBasic = priceBasic;
            PriceCurrent = priceCurrent0;
            EquipmentPrice = equipment;
        }

        public void LoadCostTransportationToSite(IEstimateLocal estimate, double cost) => CostTransportationToSite = cost;

        public void LoadMass(IEstimateLocal estimate, double mass) => Mass = mass;

        public void LoadPriceIndex(IEstimateLocal estimate, double index) => PriceIndex = index;
    }
}
