// Stands in for the missing ArosCore library (the estimate model): a resource line (material, machine, equipment, labour): its quantity text, its main
// resources, charges, indexes and price total. OnPriceChanged raises PriceChanged.
using System;
using System.Collections.Generic;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Costs.Totals;

namespace ArosCore.Interfaces.Records.Resources
{
    public interface IEstimateResource : IEstimateRecord
    {
        string Name { get; }

        ResourceType ResourceType { get; }

        /// <summary>The quantity as the user typed it: a number or a formula.</summary>
        string Quantity { get; set; }

        ClauseRef ClauseRef { get; }

        Guid ResourceId { get; }

        bool UseIndexes { get; }

        IList<IEstimateMainResource> MainResources { get; }

        IList<IEstimateCharge> Charges { get; }

        IList<IEstimateIndex> Indexes { get; }

        IPriceTotal PriceTotal { get; }

        event EventHandler PriceChanged;

        void OnPriceChanged();
    }
}
