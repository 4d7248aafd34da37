// Stands in for the missing ArosCore library (the estimate model): a resource line with its main resources.
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes.Resources
{
    public class EstimateResource : EstimateRecord, IEstimateResource
    {
        public string Name { get; set; }

        public ResourceType ResourceType { get; set; }

        public string Quantity { get; set; }

        public ClauseRef ClauseRef { get; set; } = new ClauseRef();

        public Guid ResourceId { get; set; }

        public bool UseIndexes { get; set; }

        public IList<IEstimateMainResource> MainResources { get; } = new List<IEstimateMainResource>();

        public IList<IEstimateCharge> Charges { get; } = new List<IEstimateCharge>();

        public IList<IEstimateIndex> Indexes { get; } = new List<IEstimateIndex>();

        public IPriceTotal PriceTotal { get; set; }

        public event EventHandler PriceChanged;

        public void OnPriceChanged()
        {
            PriceChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
