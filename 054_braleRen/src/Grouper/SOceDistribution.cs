/*
 * Holds the result of a line or section grouping: a per-header amount table plus separate Endings
 * and VAT amounts. The constructor passes the estimate and the header table to
 * GrouperHelper.MakeVatEnding, which fills all three readonly fields through out parameters.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    public struct SOceDistribution
    {
        private readonly Dictionary<EstimateCalculator.EnumEstimateHeader, double> m_Lines;
        private readonly double m_Endings;
        private readonly double m_VAT;

        /// <summary>
        /// Returns the stored dictionary itself, so changes made through it are seen by every copy
        /// of this struct.
        /// </summary>
        public IDictionary<EstimateCalculator.EnumEstimateHeader, double> Lines
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_Lines; }
        }
        public double Endings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_Endings; }
        }
        public double VAT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_VAT; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SOceDistribution(IEstimate estimate, IDictionary<EstimateCalculator.EnumEstimateHeader, double> lines)
        {
            GrouperHelper.MakeVatEnding(estimate, lines, out m_Lines, out m_Endings, out m_VAT);
        }
    }
}
