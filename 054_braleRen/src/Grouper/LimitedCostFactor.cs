/*
 * Presents a jagged array, such as one from FactorToArray or IMultiFactor.ToArray, as an
 * IMultiFactor. Each explicit interface property returns the row at (int)EnumFields for its field,
 * so the rows must follow that field order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using braleRen.EstimateCalculator;
using static braleRen.EstimateCalculator.Ext.Factor;

namespace braleRen.Grouper
{
    /// <summary>
    /// Адптер, который остапляет
    /// </summary>
    class LimitedCostFactor : braleRen.EstimateCalculator.commentary_policy.can_commentary_false, IMultiFactor
    {
        /// <summary>
        /// Stored by reference, not copied; CloneArray gives an independent copy when one is
        /// needed.
        /// </summary>
        private readonly double[][] m_Factor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LimitedCostFactor(double[][] factor)
        {
            this.m_Factor = factor;
        }

        /// <summary>
        /// Returns the row array itself, and LimitedCostHelper.ToArray hands that same instance
        /// back without copying, so writes through it change this factor. A missing row index
        /// throws IndexOutOfRangeException, and a null row is returned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<double> GetFactor(EnumFields field)
        {
            return m_Factor[(int)field];
        }

        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.Salary_Working { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Salary_Working); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.Salary_Machinist { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Salary_Machinist); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.Machine { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Machine); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.Equipment { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Equipment); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.MainMaterial { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_MainMaterial); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.Material { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Material); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.Transportation { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Transportation); } }
        IEnumerable<double> IFactorTemplate<IEnumerable<double>>.DirectCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_DirectCost); } }
    }
}
