// Stands in for the missing ArosCore library (the estimate model): a local estimate. The norm formulas are not in the repository:
// LoaNormalFromFormula leaves the resource as it is.
using System;
using System.Collections.Generic;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes
{
    public class EstimateLocal : EstimateRecord, IEstimateLocal
    {
        public string Name { get; set; }

        public CalcMethod Method { get; set; }

        public IList<IEstimateSection> Sections { get; } = new List<IEstimateSection>();

        public int Project_Index { get; set; }

        public double PriceNotFound { get; set; }

        public IEstimateMaterial NewEmptyMaterial() => new EstimateMaterial();

        public IEstimateMachine NewEmptyMachine() => new EstimateMachine();

        public IEstimatePrice LoadPriceId(Guid id, Guid idBase, bool causeInDoubt) => new EstimatePrice { ReferenceId = id };

        public void LoaNormalFromFormula(IEstimateSection section, IEstimatePrice price, IEstimateMainResource resource, string unit, string name)
        {
        }
    }
}
