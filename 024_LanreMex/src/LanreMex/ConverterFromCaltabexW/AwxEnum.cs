/*
 * Converts legacy estimate records through static methods that all take the same table-keyed
 * loader dictionary that Awe's Loader owns. CAwxEnum is a disposable holder of lookups: integer
 * ids mapped to strings or Guids, and quantity tables keyed by pairs of Guids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ArosCommon.Progress;
using DaNetCaltabex;
using EvtaVo.Estimate.Depository;
using FenroTro.DaData;
using FenroTro.DaGauge;

namespace LanreMex.ConverterFromCaltabexW
{
    internal class CAwxEnum : IDisposable
    {
        internal int S_PATH__ID_SK;
        internal int S_PATH__FLTR_KIND;
        internal Dictionary<int, string> S_KIND__ID2;
        internal Dictionary<int, Guid> S_R__ID;
        internal Dictionary<int, Guid> S_R_L__ID;
        /// <summary>
        /// A two-level lookup in which the outer Guid selects an inner map from Guid to quantity,
        /// so a value is read as S_ACT__Quantity_R[a][b].
        /// </summary>
        internal Dictionary<Guid, Dictionary<Guid, double>> S_ACT__Quantity_R;
        internal Dictionary<Guid, Dictionary<Guid, double>> S_ACT__Quantity_L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CAwxEnum()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }
    }

    internal class AwxEnum
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ConvertFont(ICaltabex2000Record recordset, CCaltabexRecordItem dest)
        {
        }

        /// <summary>
        /// Takes only the loader dictionary, so the estimate it returns has no source other than
        /// the objects stored there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CCaltabexEstimate GetCurrentEstimate(Dictionary<string, object> loader)
        {
            return null;
        }

        /// <summary>
        /// Loader stores the returned object under table unless diving comes back true, in which
        /// case it pushes table onto its stack instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadingRecord(Dictionary<string, object> loader, string table, ICaltabex2000Connector connector, ICaltabex2000Record recordset, out bool diving)
        {
            diving = false;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndTable(Dictionary<string, object> loader, string table)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EndEnumerate(Dictionary<string, object> loader, object parent, List<Guid> result, IConnectionCover cover, IProgressNotyfy progress, Dialog gauge)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwxEnum()
        {
        }
    }
}
