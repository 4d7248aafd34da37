/*
 * Gives an untyped view of an option, so containers can list options of any value type together.
 */
namespace SettingsInterfaces
{
    public interface IOption
    {
        string Name{ set; get; }

        object Value { set; get; }

        object DefaultValue { set; get; }
    }
}
