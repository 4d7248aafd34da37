/*
 * Presents a plain array of per-field values, such as a row built by PercentToArray, as an
 * IFactor. Each explicit interface property reads the slot at (int)EnumFields for its field, so
 * the array must hold one value per field in that order.
 */
using System.Runtime.CompilerServices;
using braleRen.EstimateCalculator;
using static braleRen.EstimateCalculator.Ext.Factor;

namespace braleRen.Grouper
{
    /// <summary>
    /// Адптер, который остапляет
    /// </summary>
    class LimitedCostPercent : braleRen.EstimateCalculator.commentary_policy.can_commentary_false, IFactor
    {
        /// <summary>
        /// The caller's array is kept, not copied, so later writes to it change what the properties
        /// return.
        /// </summary>
        private readonly double[] m_Factor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LimitedCostPercent(double[] factor)
        {
            this.m_Factor = factor;
        }

        /// <summary>
        /// Never returns null, because every slot is a double; an array shorter than the field
        /// index throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double? GetFactor(EnumFields field)
        {
            return m_Factor[(int)field];
        }

        double? IFactorTemplate<double?>.Salary_Working { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Salary_Working); } }
        double? IFactorTemplate<double?>.Salary_Machinist { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Salary_Machinist); } }
        double? IFactorTemplate<double?>.Machine { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Machine); } }
        double? IFactorTemplate<double?>.Equipment { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Equipment); } }
        double? IFactorTemplate<double?>.MainMaterial { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_MainMaterial); } }
        double? IFactorTemplate<double?>.Material { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Material); } }
        double? IFactorTemplate<double?>.Transportation { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_Transportation); } }
        double? IFactorTemplate<double?>.DirectCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetFactor(EnumFields.FactorTemplate_DirectCost); } }
    }
}
