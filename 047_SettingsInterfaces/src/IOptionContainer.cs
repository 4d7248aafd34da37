/*
 * Describes a named group whose Items lists its options through the untyped IOption view.
 */
using System.Collections.Generic;

namespace SettingsInterfaces
{
    public interface IOptionContainer
    {
        string Name { set; get; }

        IEnumerable<IOption> Items { get; }
    }
}
