/*
 * Declares read-only contracts that nest cost data from the widest grouping down: each local
 * estimate maps to a full cost and, per reference type string, a full cost plus a limited
 * distribution. That distribution splits by estimate level, then by ending line type, then into
 * capped groups, each level carrying its own sum. All members are getters only, so implementers
 * supply the data and consumers just walk the nested dictionaries and collections.
 */
using System;
using System.Collections.Generic;


namespace braleRen.Grouper
{
    /// <summary>
    /// Backed by byte with the first member pinned to 0, so members map to 0 through 3 in
    /// declaration order; reordering them changes any stored or converted values.
    /// </summary>
    public enum EnumEstimateHeader : byte
    {
        gt_eh_Construction = (byte)0,
        gt_eh_Assembly,
        gt_eh_Equipment,
        gt_eh_Other
    }

    /// <summary>
    /// Line is 0 and Sum is 1; ILimitedCostGroup.GroupType uses this to say which kind of group it
    /// describes.
    /// </summary>
    public enum EnumLimitedCostGroupType : byte
    {
        gt_lcgt_Line = (byte)0,
        gt_lcgt_Sum
    }

    /// <summary>
    /// The out modifier together with the class constraint lets an instance built for a derived sum
    /// type be used where one for a base sum type is expected.
    /// </summary>
    public interface IDistributionCostSum0<out T>
       where T:class
    {
        /// <summary>
        /// Объединенные суммы по сметам всех уровней
        /// </summary>
        EstimateCalculator.ICostLevelTemplate<T> CostsInLevel { get; }

        /// <summary>
        /// Сумма по всем сметам и уровням
        /// </summary>
        T MergedCostSum { get; }
    }

    public interface IGrouperEndingLineReferenceType
    {
        string GrouperReferenceType { get; }
    }

    public interface IGrouperLineID
    {
        string GrouperLineID { get; }
    }

    /// <summary>
    /// These constraints admit enums such as the two above, though primitive structs like int also
    /// satisfy them.
    /// </summary>
    public interface IGrouperType<out TGrouperType>
        where TGrouperType : struct, IComparable, IConvertible, IFormattable
    {
        TGrouperType GrouperType { get; }
    }

    public interface ILimitedCostDistribution
    {
        /// <summary>
        /// Распределенные суммы с учетом ограничений
        /// </summary>
        IDictionary<EstimateCalculator.EnumCostLevel, ILimitedCostDistributionByLevel> Distribution { get; }
    }

    /// <summary>
    /// Ограниченное распределение затрат по локальным, лолжностным и т.д. для определенного уровня смет : 1 - по локальным сметам, 2 - объектным,....
    /// </summary>
    public interface ILimitedCostDistributionByLevel
    {
        /// <summary>
        /// Keyed by ending line type within a single estimate level; LimitedCostSum holds the total
        /// for that level.
        /// </summary>
        IDictionary<EstimateCalculator.EnumEndingLineType, ILimitedCostDistributionByType> Distribution { get; }

        /// <summary>
        /// Общая сумма
        /// </summary>
        ILimitedCostSum LimitedCostSum { get; }
    }

    /// <summary>
    /// Ограниченное распределение затрат по материалам, машинам, трудозатдратам и т.д. для определенного уровня смет и по определенному критерию (локальным, должностным и т.д.)
    /// </summary>
    public interface ILimitedCostDistributionByType
    {
        /// <summary>
        /// Ограниченное распределение по группам
        /// </summary>
        ICollection<ILimitedCostGroup> Distribution { get; }

        /// <summary>
        /// Общая сумма
        /// </summary>
        ILimitedCostSum LimitedCostSum { get; }
    }

    /// <summary>
    /// Группа по признаку 
    /// </summary>
    public interface ILimitedCostGroup
    {
        /// <summary>
        /// Тип группы: строка сметы (material, machine, labor) или сумма (MAT, MN, ML)
        /// </summary>
        EnumLimitedCostGroupType GroupType { get; }

        string ReferenceType { get; }

        /// <summary>
        /// Percent and Factors use the calculator's factor types; Lines is a plain string
        /// collection belonging to the group.
        /// </summary>
        EstimateCalculator.IFactor Percent { get; }
        EstimateCalculator.IMultiFactor Factors { get; }
        ICollection<string> Lines { get; }

        ILimitedCostSum LimitedCostSum { get; }
    }

    /// <summary>
    /// Распределение суммы затрат по признаку
    /// </summary>
    public interface IReferenceTypeCostDistribution
    {
        /// <summary>
        /// Полная сумма затрат по признаку
        /// </summary>
        IReferenceTypeCostSum Cost { get; }               

        /// <summary>
        /// Распределение полной суммы
        /// </summary>
        ILimitedCostDistribution Distribution { get; }
    }

    /// <summary>
    /// Распределение по сметам
    /// </summary>
    public interface IReferenceTypeSystemCostDistribution
    {
        /// <summary>
        /// Полная сумма затрат по всем признакам
        /// </summary>
        IReferenceTypeCostSum Cost { get; }

        /// <summary>
        /// Распределенные затраты по признакам
        /// </summary>
        IDictionary<string, IReferenceTypeCostDistribution> Distribution { get; }
    }

    /// <summary>
    /// Top of the nesting: from here a consumer reaches per-reference-type costs and their limited
    /// distributions for each local estimate.
    /// </summary>
    public interface IReferenceTypeSystemDistribution
    {
        /// <summary>
        /// Ключ - ID локальной сметы
        /// </summary>
        IDictionary<int, IReferenceTypeSystemCostDistribution> Distribution { get; }
    }
}
