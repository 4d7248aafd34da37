/*
 * The leader's model: the settings specification in force (the current normative base) and the
 * objects open in the program.
 */
namespace ArosLeader.Models
{
    public class ModelLeader
    {
        public SettingsSpecification CurrentSettingsSpecification { get; } = new SettingsSpecification();

        public CommonObjects CommonObjects { get; } = new CommonObjects();
    }
}
