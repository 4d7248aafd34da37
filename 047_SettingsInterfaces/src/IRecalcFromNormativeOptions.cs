/*
 * Collects read-only switches for what a recalculation from normative data replaces (the name, the
 * cost unit, the resources and their kinds), plus an integer zone.
 */
namespace SettingsInterfaces
{
    public interface IRecalcFromNormativeOptions : IOptionContainer
    {
        IOption<bool> ReplaceCostUnit { get; }

        IOption<int> Zone { get; }

        IOption<bool> ReplaceResources { get; }

        IOption<bool> ReplaceName { get; }

        IOption<bool> ReplaceNameResources { get; }

        IOption<bool> ReplaceCostUnitResources { get; }

        IOption<bool> ReplaceMainResources { get; }

        IOption<bool> ReplaceSupportResources { get; }

    }
}
