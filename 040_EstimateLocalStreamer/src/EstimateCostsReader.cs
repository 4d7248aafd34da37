/*
 * Adds to the binary reader one overridable SetValues method per kind of cost value, mirroring the
 * Write methods of the cost writer type for type. Each method receives a cost object and returns
 * nothing. Every body here is empty, so unless a derived reader overrides a method, nothing is
 * taken from the stream and the object keeps its values.
 */
using ArosCore;
using ArosCore.Classes;
using ArosCore.Classes.Estimate;
using ArosCore.Creators;
using ArosCore.Interfaces;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Collections;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Collections;
using ArosCore.Interfaces.Records.Resources;
using ArosCommon;
using FenroTro;
using FenroTro.DaFile;

namespace EstimateLocalStreamer
{
    public abstract class EstimateCostsReader : DaBinaryReader
    {
        /// <summary>
        /// The flag starts as true and, unlike the writer's get-only flag, a derived reader can
        /// change it at run time through the protected setter.
        /// </summary>
        protected bool NeedCalcValues { get; set; } = true;

        /// <summary>
        /// None of these overloads touches the stream, so the read position moves only for the cost
        /// kinds a derived reader overrides.
        /// </summary>
        protected virtual void SetValues(ICostResourceQuantity costResourceQuantity) { }
        protected virtual void SetValues(ICostMaterialQuantity costMaterialQuantity) { }
        protected virtual void SetValues(ICostMachineQuantity costMachineQuantity) { }

        protected virtual void SetValues(ICostMaterial costMaterialQuantity) { }
        protected virtual void SetValues(ICostMachine costMachineQuantity) { }
        protected virtual void SetValues(ICost cost) { }
        protected virtual void SetValues(IEndingLineTotal cost) { }
        protected virtual void SetValues(ICostUnitPrice cost) { }
        protected virtual void SetValues(ICostPriceSumQuantity cost) { }
        protected virtual void SetValues(ICostSumInLevel cost) { }
        protected virtual void SetValues(ICostSum cost) { }
        protected virtual void SetValues(ICostSumTotal cost) { }
    }
}
