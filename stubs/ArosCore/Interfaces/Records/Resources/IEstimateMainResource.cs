// Stands in for the missing ArosCore library (the estimate model): a main resource (a material or a machine, or one inside a resource): the quantity
// per its parent (ParentedQt), the record it came from, and the code, name, unit and costs the reference databases load into it.
using System;

namespace ArosCore.Interfaces.Records.Resources
{
    public interface IEstimateMainResource : IEstimateResource
    {
        string ParentedQt { get; set; }

        IEstimateRecord ParentFrom { get; }

        Guid MainId { get; }

        CostCode Code { get; set; }

        string NameSaved { get; set; }

        string Unit { get; set; }

        bool RentalFlag { get; set; }

        /// <summary>The price the resource belongs to.</summary>
        IEstimatePrice PriceOwner { get; }

        int Npp_OrgType { get; }

        /// <summary>Whether the cost carries a price index.</summary>
        bool CostIndecesLoaded { get; set; }

        void LoadPriceCost(IEstimateLocal estimate, double priceBasic, double priceCurrent0, bool equipment = false);

        void LoadCostTransportationToSite(IEstimateLocal estimate, double cost);

        void LoadMass(IEstimateLocal estimate, double mass);

        void LoadPriceIndex(IEstimateLocal estimate, double index);
    }
}
