/*
 * Static helpers that work on the legacy estimate's data by integer id. One fills a price record
 * through an ICaltabex2000Connector, two map an id to a string over an ADO _Connection, and one
 * classifies an id as equipment with no connection at all.
 */
using System.Runtime.CompilerServices;
using LanreMex.ConverterFromCaltabexW;
using DaNetCaltabex;
using EvtaVo.Estimate.Depository;
using DaNetZinh.MsAdoDb;

namespace FenraZo
{
    internal static class SQL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineEndingsToPrice(ICaltabex2000Connector connector, int id, CCaltabexPriceRecord price)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string StaffFromId(_Connection c, int id)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RefTypeFromId(_Connection c, int id)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEquipment(int id)
        {
            return true;
        }
    }
}
