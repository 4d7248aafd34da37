/*
 * Looks up contract details for an estimate and returns them as a nullable struct of number, date
 * and sum, so a caller must check HasValue before reading any field.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrisaZo
{
    public class DbDogovorList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DbDogovorInfo? GetDogovorInfoByEstimateId(Guid estimateId)
        {
            return null;
        }
    }

    /// <summary>
    /// Plain value holder; no field is checked or validated.
    /// </summary>
    public struct DbDogovorInfo
    {
        public string Nomer { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public DateTime Date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double Summa { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
