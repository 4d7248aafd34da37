// Stands in for the missing ArosCommon library: what a help page is opened with (its title, topic
// and context id). The stand-in's ShowHelp opens the page in the browser and needs none of them.
namespace ArosCommon
{
    public class HelpDescription
    {
        public HelpDescription(string title, string topic, int contextId)
        {
        }
    }
}
