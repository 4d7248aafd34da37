// Stands in for the missing ArosCore library (the estimate model): a local estimate: its calculation method and its sections, its project
// (Project_Index), the price put on what the references do not find, and the new lines it makes.
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimateLocal : IEstimateRecord
    {
        CalcMethod Method { get; set; }

        IList<IEstimateSection> Sections { get; }

        int Project_Index { get; }

        double PriceNotFound { get; }

        IEstimateMaterial NewEmptyMaterial();

        IEstimateMachine NewEmptyMachine();

        /// <summary>A new price of the estimate for the reference record id.</summary>
        IEstimatePrice LoadPriceId(Guid id, Guid idBase, bool causeInDoubt);

        /// <summary>Loads the norm (and its coefficient) of a resource from the formulas by unit and name.</summary>
        void LoaNormalFromFormula(IEstimateSection section, IEstimatePrice price, IEstimateMainResource resource, string unit, string name);
    }
}
