/*
 * Adds to the binary writer one overridable Write method per kind of cost value, from resource,
 * material and machine quantities to unit prices, sums by level and totals. Every method here has
 * an empty body and writes nothing, so a derived writer emits only the cost kinds whose methods it
 * overrides. NeedCalcValues defaults to true and can also be overridden.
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
    public abstract class CostWriter : DaBinaryWriter
    {
        /// <summary>
        /// The flag is get-only and virtual, so a derived writer can change it only by overriding;
        /// the reader side keeps the same flag as a settable property instead.
        /// </summary>
        protected virtual bool NeedCalcValues => true;
        /// <summary>
        /// The overload is picked from the static type at the call site, so an object held through
        /// a broader interface reaches that interface's overload rather than a more specific one.
        /// </summary>
        protected virtual void Write(ICostResourceQuantity costResourceQuantity)  { }
        protected virtual void Write(ICostMaterialQuantity costMaterialQuantity) { }
        protected virtual void Write(ICostMachineQuantity costMachineQuantity) { }
        protected virtual void Write(ICostMaterial costMaterialQuantity) { }
        protected virtual void Write(ICostMachine costMachineQuantity) { }
        protected virtual void Write(ICost cost) { }
        protected virtual void Write(IEndingLineTotal cost) { }
        protected virtual void Write(ICostUnitPrice cost) { }
        protected virtual void Write(ICostPriceSumQuantity cost) { }
        protected virtual void Write(ICostSumInLevel cost) { }
        protected virtual void Write(ICostSum cost) { }
        protected virtual void Write(ICostSumTotal cost) { }
    }
}
