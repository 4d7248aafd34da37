/*
 * Sets up an act reader on top of the estimate reader: it reports 9 as the converted original
 * version and overrides the entry point, the record id reader and the per-collection value
 * setters. In the shown code ReadEstimate returns null, ReadRecordId returns the default of T, and
 * each overridden SetValues leaves its collection unchanged. A call made through a base-typed
 * reference dispatches here, so for an act reader these calls have no effect.
 */
using System;
using System.Collections.Generic;
using ArosCore;
using ArosCore.Classes;
using ArosCore.Classes.Acts;
using ArosCore.Classes.Acts.Interfaces;
using ArosCore.Classes.Estimate;
using ArosCore.Creators;
using ArosCore.Interfaces;
using ArosCore.Interfaces.Costs;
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
    public class ActLocalReader : EstimateLocalReader
    {
        private IEstimateLocal Parent { get; set; }

        private Dictionary<Guid, Guid> GuidTable { get; set; }

        private IEstimateLocalAct Act { get; set; }

        /// <summary>
        /// Replaces the base value, which is 0 because the base auto-property is never assigned,
        /// with 9.
        /// </summary>
        protected override int ConvertedOriginalVersion
        {
            get { return 9; }
        }


        public override IEstimateLocal ReadEstimate() { return null; }

        protected override void SetValues(IEstimateRecordCollection<IEstimateSection> collection) { }

        protected override void SetValues(IEstimateRecordCollection<IEstimateRecord> collection) { }

        protected override void SetValues(IEstimateRecordCollection<IEstimateJobRecord> collection) { }

        protected override void SetValues(IEstimateRecordCollection<IEstimateMaterial> collection) { }

        protected override void SetValues(IEstimateRecordCollection<IEstimateMachine> collection) { }

        /// <summary>
        /// This override is public because the base declares this overload public, and an override
        /// must keep the accessibility of the member it overrides.
        /// </summary>
        public override void SetValues(IEstimateRecordCollection<IEstimateRiseInWinter> collection) { }

        protected override void SetValues(IEstimateRecordCollection<IEstimateCharge> collection) { }

        protected override void SetValues(IEstimateRecordCollection<IEstimateEnding> collection) { }

        /// <summary>
        /// The override inherits the base constraint that T is an estimate record; when T is a
        /// reference type the result is null, so callers get no record back.
        /// </summary>
        protected override T ReadRecordId<T>(T record) { return default(T); }
    }
}
