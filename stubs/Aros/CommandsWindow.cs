// Stands in for the missing Aros library: the editor's commands window, which lists the messages
// added to it.
using System.Collections.Generic;

namespace Aros
{
    public static class CommandsWindow
    {
        public static List<string> Messages { get; } = new List<string>();

        public static void AddMessage(string message)
        {
            lock (Messages)
                Messages.Add(message);
        }
    }
}
