// Stands in for the missing ArosCommon library (also spelt CaltabexCommon): the message manager
// that windows and dialogs are handed.
namespace ArosCommon
{
    public interface ITalbeTrosManager
    {
        /// <summary>The open window of the named service, or null.</summary>
        object FindWindow(string name);
    }
}
