/*
 * Looks up contract details for an estimate and returns them as a nullable struct of number, date
 * and sum, so a caller must check HasValue before reading any field. The contract is the AGREEMENT
 * row of the program's database linked to the estimate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DaNet25f.Data;

namespace BrisaZo
{
    public class DbDogovorList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DbDogovorInfo? GetDogovorInfoByEstimateId(Guid estimateId)
        {
            // The agreement the estimate (S_PATH) is tied to through S_PATH_2_AGREEMENT; null when
            // it has none.
            return SQLTools.Connection.SimpleSelect(
                "SELECT a.NOMER, a.DATABEGIN, a.SUMMA FROM AGREEMENT a JOIN S_PATH_2_AGREEMENT l ON l.ID_AGREEMENT = a.ID " +
                "WHERE l.ID_S = @id AND l.XDELETED = @deleted AND a.XDELETED = @deleted",
                new Dictionary<string, object> { { "@id", estimateId }, { "@deleted", false } },
                reader => reader.Read()
                    ? new DbDogovorInfo
                    {
                        Nomer = Convert.ToString(reader[0]),
                        Date = reader.IsDBNull(1) ? default(DateTime) : reader.GetDateTime(1),
                        Summa = reader.IsDBNull(2) ? 0 : Convert.ToDouble(reader[2])
                    }
                    : (DbDogovorInfo?)null);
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
