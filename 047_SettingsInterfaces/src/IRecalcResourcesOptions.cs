/*
 * Settings for recalculating resources: an integer mode, cost level flags for the source and the
 * target, and replace flags for name, unit and fixed cost.
 */
namespace SettingsInterfaces
{
    public interface IRecalcResourcesOptions : IOptionContainer
    {
        IOption<int> Mode { get; }

        IOption<bool> CostLevelFrom { get; }

        IOption<bool> CostLevelTo { get; }

        IOption<bool> TakeFromEstimateOrCodificator { get; }

        IOption<bool> DivideByCoefficientOrIndex { get; }

        /// <summary>
        /// Division comes as three options: NeedDivide, DivideByCoefficientOrIndex and this double.
        /// Multiplication repeats the same pattern.
        /// </summary>
        IOption<double> DivideCoefficient { get; }

        IOption<bool> MultiplyByCoefficientOrIndex { get; }

        IOption<double> MultiplyCoefficient { get; }

        IOption<bool> ReplaceName { get; }

        IOption<bool> ReplaceUnit { get; }

        IOption<bool> ReplaceFixedCost { get; }

        IOption<bool> NeedMultiply { get; }

        IOption<bool> NeedDivide { get; }

    }
}
