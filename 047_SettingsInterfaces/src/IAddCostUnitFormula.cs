/*
 * Names four typed options, one flag, two strings and an integer mode, as one container with no
 * Save of its own.
 */
namespace SettingsInterfaces
{
    public interface IAddCostUnitFormula : IOptionContainer
    {
        IOption<bool> CostLevel { get; }
        IOption<string> Course { get; }
        IOption<int> Mode { get; }
        IOption<string> Formula { get; }
    }
}
