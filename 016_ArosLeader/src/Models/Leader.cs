/*
 * The running program's model as its dialogs reach it: one shared instance holding the leader's
 * model (the current settings specification and the objects open in the program).
 */
namespace ArosLeader.Models
{
    public class Leader
    {
        public static Leader Instance { get; } = new Leader();

        public ModelLeader ModelLeader { get; } = new ModelLeader();
    }
}
