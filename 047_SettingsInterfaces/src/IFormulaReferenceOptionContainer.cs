/*
 * Adds a column mode, an integer sort type and a sort order flag to the wrap mode mixin, and has
 * its own Save.
 */
namespace SettingsInterfaces
{
    public interface IFormulaReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
        IOption<string> ColumMode { get; }

        IOption<int> SortType { get; }

        IOption<bool> SortOrder { get; }
        void Save();
    }
}
