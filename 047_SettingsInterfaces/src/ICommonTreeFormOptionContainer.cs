/*
 * Describes the layout of a tree form: two split positions as doubles and a flag for whether the
 * tree is visible.
 */
namespace SettingsInterfaces
{
    public interface ICommonTreeFormOptionContainer : IOptionContainer
    {
        IOption<double> VerticalSplitPersent { get; }
        IOption<double> HorisontalSplitPersent { get; }
        IOption<bool> IsTreeVisible { get; }
    }
}
