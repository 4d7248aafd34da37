/*
 * Adds record id and record info reading to the cost reader, together with an original version
 * number that only derived classes may set.
 */
using ArosCore;
using ArosCore.Classes;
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
    public abstract class AbstractLoader : EstimateCostsReader
    {
        /// <summary>
        /// This method is virtual so the act reader can replace it; ReadRecordInfo below is not
        /// virtual and always returns the default of T.
        /// </summary>
        protected virtual T ReadRecordId<T>(T record) where T : IEstimateRecord { return default(T); }

        protected T ReadRecordInfo<T>(T record) where T : IEstimateRecord { return default(T); }

        /// <summary>
        /// The value stays 0 until a derived class assigns it through the protected setter.
        /// </summary>
        public int OriginalVersion { get; protected set; }
    }
}
